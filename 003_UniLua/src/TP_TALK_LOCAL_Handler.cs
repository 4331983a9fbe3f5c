using ChatProtocol;
using ProtoBuf;

/// <summary>
/// A message of a public, guild or world channel: the chat server's answer to one we sent (with
/// the request) or one it passes on from another player (no request). A body goes into the chat
/// record; an answer also tells the chat screens whether the send went through.
/// </summary>
public class TP_TALK_LOCAL_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != (ushort)SrvErrorCode.SEC_OK)
        {
            DebugEx.Error(GetType().Name + ": " + _usErrorcode);
            if (_MsgSend != null)
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Local_Success, false);
            }
            return;
        }
        if (_MsgBuffer != null)
        {
            ChatToLocal_Response resp = SerializerFunc.Deserialize<ChatToLocal_Response>(_MsgBuffer);
            Singleton<GlobalMG>.Ins.m_ChatMsgController.AddNewMsgToLocalRecord(resp);
            if (_MsgSend == null)
            {
                Singleton<NotificationMG>.Ins.Broadcast<ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, resp);
            }
            Singleton<NotificationMG>.Ins.Broadcast<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, (TalkLocalType)resp.local);
        }
        if (_MsgSend != null)
        {
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Local_Success, true);
        }
    }
}
