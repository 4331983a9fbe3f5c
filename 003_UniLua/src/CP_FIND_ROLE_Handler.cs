/*
 * Handles a role search for friends: a matching list is deserialized and broadcast as
 * Friend_Recieve_New_Friend, while SEC_ROLE_NOT_FOUND shows the search-fail popup.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_FIND_ROLE_Handler : IBaseMsgHandler
{
    public CP_FIND_ROLE_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer == null)
            {
                // A success with an empty body returns here without any event or alert.
                return;
            }

            SimpleRole_List resp = SerializerFunc.Deserialize<SimpleRole_List>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<SimpleRole_List>(AllEvent.Friend_Recieve_New_Friend, resp);
        }
        else if (_usErrorcode == ((ushort)SrvErrorCode.SEC_ROLE_NOT_FOUND))
        {
            // Only SEC_ROLE_NOT_FOUND gets feedback; any other failure code falls through with no
            // log and no alert.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((int)MessageDataBase.MessageID.Search_Friend_Fail));
        }
    }
}
