/*
 * Chat contract that records role and local chat responses, returns records per TalkLocalType,
 * tracks a private message count and starts or stops a heartbeat.
 */
using System.Collections.Generic;

public interface IChatMsgController
{
    void AddNewMsgToRoleRecord(ChatProtocol.ChatToRole_Response response);
    void AddNewMsgToLocalRecord(ChatProtocol.ChatToLocal_Response response);
    List<ChatMsgItem> GetMsgRecord(TalkLocalType talkType);
    void SendWorldFlauntMsg(int itemId);
    void ResetPrivateMsgNum();
    int GetPrivateMsgNum();
    void StartChatNetHeartbeat();
    void StopChatNetHeartbeat();
}
