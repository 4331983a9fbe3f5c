using System.Collections.Generic;
using ChatProtocol;
using Net;

/// <summary>
/// Chat records by channel, the count of unread private messages and the chat heartbeat.
/// </summary>
public class ChatMsgController : IChatMsgController
{
    private Dictionary<TalkLocalType, List<ChatMsgItem>> m_Records = new Dictionary<TalkLocalType, List<ChatMsgItem>>();
    private int m_PrivateMsgNum;
    private bool m_Heartbeat;

    public static ChatMsgController Initialize()
    {
        return new ChatMsgController();
    }

    /// <summary>
    /// An item put in a message: its config id in brackets, which the receiver turns back into the item.
    /// </summary>
    public static string ConvertItemToEncodedStr(ItemData item)
    {
        return "[item=" + item._ConfigId + "]";
    }

    public static string ConvertItemToText(ItemData item)
    {
        return "[" + item._name + "]";
    }

    public void AddNewMsgToRoleRecord(ChatToRole_Response response)
    {
        GetMsgRecord(TalkLocalType.Talk_Local_None).Add(new ChatMsgItem());
        m_PrivateMsgNum++;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Update_Private_MSG_NUM);
    }

    public void AddNewMsgToLocalRecord(ChatToLocal_Response response)
    {
        ChatMsgItem item = new ChatMsgItem();
        item.ChannelType = (int)TalkLocalType.Talk_Local_Public;
        GetMsgRecord(TalkLocalType.Talk_Local_Public).Add(item);
    }

    public List<ChatMsgItem> GetMsgRecord(TalkLocalType talkType)
    {
        List<ChatMsgItem> record;
        if (!m_Records.TryGetValue(talkType, out record))
        {
            record = new List<ChatMsgItem>();
            m_Records[talkType] = record;
        }
        return record;
    }

    public void SendWorldFlauntMsg(int itemId)
    {
        ItemData item = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(itemId);
        if (item != null)
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TALK_WORLD, ConvertItemToEncodedStr(item));
        }
    }

    public void ResetPrivateMsgNum()
    {
        m_PrivateMsgNum = 0;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Update_Private_MSG_NUM);
    }

    public int GetPrivateMsgNum()
    {
        return m_PrivateMsgNum;
    }

    public void StartChatNetHeartbeat()
    {
        if (m_Heartbeat)
        {
            return;
        }
        m_Heartbeat = true;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_TALK, null);
    }

    public void StopChatNetHeartbeat()
    {
        m_Heartbeat = false;
    }
}
