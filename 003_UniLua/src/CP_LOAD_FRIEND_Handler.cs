/*
 * Loads the friend list. A successful body is broadcast as RoleFriendInfo through
 * Friend_Recieve_Friend_List, and two error codes are turned into the same event with an empty
 * object.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_LOAD_FRIEND_Handler : IBaseMsgHandler
{
    public CP_LOAD_FRIEND_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer == null)
            {
                // A success with no body sends nothing, unlike the two error codes below.
                return;
            }

            RoleFriendInfo resp = SerializerFunc.Deserialize<RoleFriendInfo>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, resp);
        }
        else if (_usErrorcode == ((ushort)SrvErrorCode.SEC_FRIENDLIST_NULL) ||
            _usErrorcode == ((ushort)SrvErrorCode.SEC_ROLE_NOT_FRIEND))
        {
            // you have no friend yet, so server return 1411
            RoleFriendInfo resp = new RoleFriendInfo();
            // Listeners get a new, empty RoleFriendInfo for both SEC_FRIENDLIST_NULL and
            // SEC_ROLE_NOT_FRIEND; other codes produce no event and no log.
            Singleton<NotificationMG>.Ins.Broadcast<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, resp);
        }
    }
}
