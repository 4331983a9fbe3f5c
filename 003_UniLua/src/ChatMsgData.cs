using System.Collections.Generic;

// 聊天数据: the chat messages received, all channels in one record.
public class ChatMsgData
{
    public List<ChatMsgItem> ChatMsgRecord;
    // Names of the private chat contacts by role uid.
    public Dictionary<int, string> ContactNameDict = new Dictionary<int, string>();

    public void initialize()
    {
        ChatMsgRecord = new List<ChatMsgItem>();
    }
}
