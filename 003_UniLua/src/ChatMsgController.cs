/*
 * Keeps the unread private-message count and a heartbeat flag; the messages themselves live in
 * DataCenter's ChatMsgData. Both response handlers build their entry through AddMsg, which appends
 * it to the shared record. GetMsgRecord reads that record back by channel. SendWorldFlauntMsg
 * sends an item as a base64 protobuf string on the world channel.
 */
using System.Collections.Generic;
using ChatProtocol;
using Net;

/// <summary>
/// The chat record (DataCenter's, by channel), the count of unread private messages and the chat heartbeat.
/// </summary>
public class ChatMsgController : IChatMsgController
{
    /// <summary>
    /// Each change to this count broadcasts Chat_Update_Private_MSG_NUM.
    /// </summary>
    private int m_PrivateMsgNum;
    /// <summary>
    /// While set, further StartChatNetHeartbeat calls send nothing.
    /// </summary>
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
        // Serialize fills data through the ref argument, which starts null.
        ProtoBuf.SerializerFunc.Serialize(ref data, item.ItemDataToItemDataResponse());
        return System.Convert.ToBase64String(data);
    }

    public static string ConvertItemToText(ItemData item)
    {
        // For example, an item named Sword gives "[Sword]".
        return "[" + item._name + "]";
    }

    /// <summary>
    /// Records a message of a channel; a sender other than ourselves becomes a contact.
    /// </summary>
    private static ChatMsgItem AddMsg(int channel, int uid, string name, string message, int time)
    {
        ChatMsgItem item = new ChatMsgItem();
        item.ChannelType = channel;
        item.RoleUID = uid;
        item.RoleName = name;
        item.MsgCotent = message;
        item.SendTime = time;
        ChatMsgData data = Singleton<DataCenter>.Ins.m_ChatMsgData;
        // ChatMsgRecord is null until ChatMsgData.initialize has run.
        data.ChatMsgRecord.Add(item);
        if (uid != Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id)
        {
            // The indexer overwrites, so a later name replaces an earlier one for the same uid.
            data.ContactNameDict[uid] = name;
        }
        return item;
    }

    /// <summary>
    /// A private message from another player is one more unread.
    /// </summary>
    public void AddNewMsgToRoleRecord(ChatToRole_Response response)
    {
        // Private messages are recorded under the Talk_Local_None channel, which is how
        // GetMsgRecord finds them.
        ChatMsgItem item = AddMsg((int)TalkLocalType.Talk_Local_None, response.uid, response.rolename, response.message, response.time);
        item.RoleLevel = response.level;
        item.RoleVipLevel = response.viplevel;
        item.RoleHeadIconID = response.avatar;
        item.TargetuID = response.targetuid;
        item.TargetName = response.targetname;
        // Our own private messages are recorded but never counted as unread.
        if (response.uid != Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id)
        {
            m_PrivateMsgNum++;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Update_Private_MSG_NUM);
        }
    }

    public void AddNewMsgToLocalRecord(ChatToLocal_Response response)
    {
        ChatMsgItem item = AddMsg(response.local, response.uid, response.rolename, response.message, response.time);
        item.RoleLevel = response.level;
        item.RoleVipLevel = response.viplevel;
        item.RoleHeadIconID = response.avatar;
    }

    public List<ChatMsgItem> GetMsgRecord(TalkLocalType talkType)
    {
        // FindAll returns a new list, in the order the messages were added.
        return Singleton<DataCenter>.Ins.m_ChatMsgData.ChatMsgRecord.FindAll(m => m.ChannelType == (int)talkType);
    }

    public void SendWorldFlauntMsg(int itemId)
    {
        ItemData item = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(itemId);
        // An unknown item id sends nothing.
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
        // Stop only clears this flag, so a later Start sends CP_LOAD_TALK again.
        m_Heartbeat = true;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_TALK, null);
    }

    public void StopChatNetHeartbeat()
    {
        m_Heartbeat = false;
    }
}
