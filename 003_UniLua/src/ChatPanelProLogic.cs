/*
 * Hosts the chat panel: it sets the tab labels from localization, wires the back button to close
 * itself, and forwards channel selection to ChatMsgListLogic. Awake records whether
 * m_FriendData.IsInFriend was already true and then sets it; OnDestroy clears it only if this
 * panel was the one that set it.
 */
using UnityEngine;
using Net;
using Cmd;


/// <summary>
/// 增强版的面板脚本
/// </summary>
public class ChatPanelProLogic : MonoBehaviour
{

    /// <summary>
    /// 返回按钮
    /// </summary>
    public GameObject BackBtn;

    public ChatMsgListLogic ChatLogic;

    public UILabel WorldLabel;
    public UILabel PublicLabel;
    public UILabel GuildLabel;
    public UILabel PrivateLabel;

    private bool ifFriendPanelExist;
    void Awake()
    {

        ifFriendPanelExist = Singleton<DataCenter>.Ins.m_FriendData.IsInFriend;

        if (!ifFriendPanelExist)
        {
            Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = true;
        }
    }

    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        WorldLabel.text = Localization.instance.Get("Chat_World");
        PublicLabel.text = Localization.instance.Get("Chat_Public");
        GuildLabel.text = Localization.instance.Get("Guild_Guild");
        PrivateLabel.text = Localization.instance.Get("Chat_Private");

        // On opening, posts UISys_EnableUI for PanelType.JiuGuan and broadcasts
        // Chat_Show_Red_Point with false.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.JiuGuan, EventHandleType.Immediately, EventHandleType.InUpdate);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Show_Red_Point, false);
    }

    void OnDestroy()
    {
        if (!ifFriendPanelExist)
        {
            Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = false;
        }
    }

    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    /// <summary>
    /// uid and name default to 0 and "". ChatMsgListLogic.SetDefaultTag stores them as the private
    /// target only when the channel is Talk_Local_None.
    /// </summary>
    public void SetDefaultTag(TalkLocalType defaultTag, int uid = 0, string name = "")
    {
        ChatLogic.SetDefaultTag(defaultTag, uid, name);
    }

    public void getNewMessage()
    {
        // Sends CP_LOAD_TALK with no body.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_TALK, null);
    }

}
