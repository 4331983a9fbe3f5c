/*
 * Loads the friend log: only a success code with a body is deserialized into FriendLog_List and
 * broadcast through Friend_Load_Log_Success.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_LOAD_FRIEND_LOG_Handler : IBaseMsgHandler
{
    public CP_LOAD_FRIEND_LOG_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if(_usErrorcode == (ushort)SrvErrorCode.SEC_OK && _MsgBuffer != null)
        {
            FriendLog_List resp = SerializerFunc.Deserialize<FriendLog_List>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<FriendLog_List>(AllEvent.Friend_Load_Log_Success, resp);
        }else
        {
            // This branch is reached both for failure codes and for a success with no body, and in
            // the second case it logs the success code itself.
            DebugEx.Error("CP_LOAD_FRIEND_LOG_Handler" + _usErrorcode);
        }
    }
}
