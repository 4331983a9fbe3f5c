using System.Collections.Generic;
using ChatProtocol;
using Net;

/// <summary>
/// The chat record (DataCenter's, by channel), the count of unread private messages and the chat heartbeat.
/// </summary>
public class ChatMsgController : IChatMsgController
{
    private int m_PrivateMsgNum;
    private bool m_Heartbeat;

    public static ChatMsgController Initialize()
    {
        return new ChatMsgController();
    }

    /// <summary>
    /// An item put in a message: its ItemData_Response encoded, in base64, which the receiver
    /// (UnityUtility.StringToObject) turns back into the item.
    /// </summary>
    public static string ConvertItemToEncodedStr(ItemData item)
    {
        byte[] data = null;
        ProtoBuf.SerializerFunc.Serialize(ref data, item.ItemDataToItemDataResponse());
        return System.Convert.ToBase64String(data);
    }

    public static string ConvertItemToText(ItemData item)
    {
        return "[" + item._name + "]";
    }

    private static void AddMsg(TalkLocalType channel)
    {
        ChatMsgItem item = new ChatMsgItem();
        item.ChannelType = (int)channel;
        Singleton<DataCenter>.Ins.m_ChatMsgData.ChatMsgRecord.Add(item);
    }

    public void AddNewMsgToRoleRecord(ChatToRole_Response response)
    {
        AddMsg(TalkLocalType.Talk_Local_None);
        m_PrivateMsgNum++;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Update_Private_MSG_NUM);
    }

    public void AddNewMsgToLocalRecord(ChatToLocal_Response response)
    {
        AddMsg(TalkLocalType.Talk_Local_Public);
    }

    public List<ChatMsgItem> GetMsgRecord(TalkLocalType talkType)
    {
        return Singleton<DataCenter>.Ins.m_ChatMsgData.ChatMsgRecord.FindAll(m => m.ChannelType == (int)talkType);
    }

    public void SendWorldFlauntMsg(int itemId)
    {
        ItemData item = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(itemId);
        if (item != null)
        {
            ChatToLocal_Request request = new ChatToLocal_Request();
            request.message = ConvertItemToEncodedStr(item);
            request.local = (int)TalkLocalType.Talk_Local_World;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TALK_WORLD, request);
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
