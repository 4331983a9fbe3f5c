using System.Collections.Generic;

// 聊天数据: the chat messages received, all channels in one record.
public class ChatMsgData
{
    public List<ChatMsgItem> ChatMsgRecord;

    public void initialize()
    {
        ChatMsgRecord = new List<ChatMsgItem>();
    }
}
