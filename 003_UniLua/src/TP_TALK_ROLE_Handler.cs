using ChatProtocol;
using ProtoBuf;

/// <summary>
/// A private message: the chat server's answer to one we sent (with the request) or one another
/// player sent us (no request). A body goes into the chat record; an answer also tells the chat
/// screens whether the send went through.
/// </summary>
public class TP_TALK_ROLE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != (ushort)SrvErrorCode.SEC_OK)
        {
            DebugEx.Error("TP_TALK_ROLE_Handler: " + _usErrorcode);
            if (_MsgSend != null)
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Role_Success, false);
            }
            return;
        }
        if (_MsgBuffer != null)
        {
            ChatToRole_Response resp = SerializerFunc.Deserialize<ChatToRole_Response>(_MsgBuffer);
            Singleton<GlobalMG>.Ins.m_ChatMsgController.AddNewMsgToRoleRecord(resp);
            if (_MsgSend == null)
            {
                Singleton<NotificationMG>.Ins.Broadcast<ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, resp);
            }
            Singleton<NotificationMG>.Ins.Broadcast<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, TalkLocalType.Talk_Local_None);
        }
        if (_MsgSend != null)
        {
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Role_Success, true);
        }
    }
}
