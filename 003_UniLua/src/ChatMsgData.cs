using System.Collections.Generic;

/// <summary>
/// The chat messages received, all channels in one record.
/// </summary>
public class ChatMsgData
{
    public List<ChatMsgItem> ChatMsgRecord;
    // Names of the private chat contacts by role uid.
    public Dictionary<int, string> ContactNameDict = new Dictionary<int, string>();
    // Recent private chat contacts: names by uid, and the uids latest first.
    public Dictionary<int, string> RecentContactsDict = new Dictionary<int, string>();
    public List<int> RecentContactsList = new List<int>();
    // Contacts always offered ahead of the recent ones; none.
    public List<int> FixedContactList = new List<int>();

    public void initialize()
    {
        ChatMsgRecord = new List<ChatMsgItem>();
    }
}
