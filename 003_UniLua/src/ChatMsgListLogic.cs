/*
 * Drives the chat panel's scrolling message list, its channel checkboxes, its two text inputs and
 * its send buttons. Start builds six reusable rows under the parent's MsgList child, subscribes to
 * chat events, checks the box for the current channel and fills the list. Every channel change
 * goes through UpdateMsgListBySelectedTag, which resets the scroll, rebinds the rows from the
 * controller's record for _currentSelectedTag, and then switches the inputs and buttons.
 * OnSubmitMsg checks the channel's conditions, trims and filters the text, swaps any inserted item
 * text for its encoded form and sends one of three requests. The inputs and the item fields are
 * cleared only when a success event comes back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Net;
using Cmd;


// 这个脚本给聊天面板上的消息列表挂载用
public class ChatMsgListLogic : DataUpdatePanel
{
    /// <summary>
    /// Number of row objects created, and the row count used when scrolling to the last page.
    /// </summary>
    private const int mc_iPageRowNum = 6; //一共可以显示几行
    /// <summary>
    /// Messages per row; at 1, a row index equals a message index.
    /// </summary>
    private const int mc_iPageColumnNum = 1;  //一共可以显示几列

    public UIScrollBar ScrollBar;
    /// <summary>
    /// Channel whose messages are shown and to which OnSubmitMsg sends; Talk_Local_None is treated
    /// as private chat throughout.
    /// </summary>
    private TalkLocalType _currentSelectedTag = TalkLocalType.Talk_Local_Public;

    public UILabel HornNumLabel;
    public UnityEngine.GameObject MsgSubmitWithHornBtn;
    public UnityEngine.GameObject MsgSubmitBtn;
    public UnityEngine.GameObject ShowItemBtn;

    public UIInput MsgInput;
    public UIInput MsgInputPrivate;
    public UILabel PrivateChatNameLabel;
    /// <summary>
    /// Target of private messages, set by SetDefaultTag; 0 means none is chosen, and OnSubmitMsg
    /// then refuses to send.
    /// </summary>
    private int _currentSelectedUID = 0;
    /// <summary>
    /// Display text of the last item inserted by OnShowBagItem; OnSubmitMsg looks for it in the
    /// message so it can swap in _tempItemEncodedStr.
    /// </summary>
    private string _tempItemText = string.Empty;
    private string _tempItemEncodedStr = string.Empty; //用来储存插入道具后的文字的编码

    public UICheckbox WorldTag;
    public UICheckbox PrivateTag;
    public UICheckbox GuildTag;
    public UICheckbox PublicTag;

    public ChatMsgListLogic()
    {
    }

    /// <summary>
    /// Cached in Awake from the parent and used by resetPosition, so this component must sit under
    /// an object that holds UIDraggablePanelEx.
    /// </summary>
    private UIDraggablePanelEx m_kDraggablePanelEx;
    void Awake()
    {
        m_kDraggablePanelEx = transform.parent.GetComponent<UIDraggablePanelEx>();
    }

    void Start()
    {
        // 给UIDragablePanel面板类中挂载统一ScrollView的方法
        UnityEngine.GameObject chatInfoItemResource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MarketPanel/ChatInfoItem");
        // The rows must exist before UpdateMsgListBySelectedTag at the end of Start binds messages
        // to them.
        this.InitChatPanel(transform.parent.gameObject, chatInfoItemResource, true);

        UIEventListener.Get(MsgSubmitWithHornBtn).onClick = OnSubmitMsg;
        UIEventListener.Get(MsgSubmitBtn).onClick = OnSubmitMsg;
        UIEventListener.Get(ShowItemBtn).onClick = OnShowItemBtnClicked;

        // The handlers added below are removed one for one in OnDestroy, so the two lists must
        // stay matched.
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Role_Success, OnTalkRoleSuccess); //监听聊天成功
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Local_Success, OnTalkLocalSuccess); //监听聊天成功
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Show_Bag_Item, OnShowBagItem); //当一个道具被点击
        Singleton<NotificationMG>.Ins.AddListener<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, OnRefreshMsgList); //刷新消息列表
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RECEIVED_TALK, OnRecieveDestroy); //接受到友聊请求

        //根据当前选中的频道勾选对应的标签
        switch (_currentSelectedTag)
        {
            case TalkLocalType.Talk_Local_None:
                PrivateTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_Guild:
                GuildTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_Public:
                PublicTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_World:
                WorldTag.isChecked = true;
                break;
        }

        // Fills the rows and sets up the input and the buttons for the starting channel.
        UpdateMsgListBySelectedTag();

        //如果好友列表为空，启动的时候就要取得好友列表
        if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count == 0)
        {
            // Sends the request with an empty Count_Request body.
            this.refreshFriendList();
        }
        AddDataUpdateFunc(this.refreshMsgSubmitBtn, this.gameObject);
    }

    /// <summary>
    /// Creates mc_iPageRowNum (6) row objects from the prefab under the panel's MsgList child and
    /// registers them with the draggable panel. The panel reuses these rows for every message and
    /// calls ScrollChatItemDataChange to rebind a row.
    /// </summary>
    private void InitChatPanel(UnityEngine.GameObject panelObj, UnityEngine.GameObject prefab, bool hasHero)
    {
        UIDraggablePanelEx uiDraggableScript = panelObj.GetComponent<UIDraggablePanelEx>();
        UnityEngine.GameObject goRoot = panelObj.transform.FindChild("MsgList").gameObject;
        int iChildNum = mc_iPageRowNum + 0;

        for (int i = 0; i < iChildNum; i++)
        {
            UnityEngine.GameObject child = NGUITools.AddChild(goRoot, prefab, true);
            // Appends the loop index so each of the six rows gets a distinct name, e.g. index 3
            // adds "3".
            child.name += i.ToString();
            uiDraggableScript.AddChildGameObject(child);

            // 设置数据更新委托
            uiDraggableScript.SetItemDataUpdate(ScrollChatItemDataChange);
        }
    }

    /// <summary>
    /// Binds the message at iDataIndex to row go, or hides the row when the index is past the end
    /// of the current channel's record. Example: with 4 messages, data index 2 shows tMsg[2] and
    /// data index 5 hides the row.
    /// </summary>
    void ScrollChatItemDataChange(UnityEngine.GameObject go, int iObjectIndex, int iDataIndex)
    {
        int iIndex = iDataIndex * mc_iPageColumnNum;
        List<ChatMsgItem> tMsg = Singleton<GlobalMG>.Ins.m_ChatMsgController.GetMsgRecord(_currentSelectedTag);
        for (int i = iIndex; i < (iIndex + mc_iPageColumnNum); i++)
        {
            UnityEngine.GameObject childGo = go;
            if (i < tMsg.Count)
            {
                childGo.GetComponent<ChatInfoItem>().SetData(tMsg[i]);
                childGo.SetActive(true);
            }
            else
            {
                childGo.SetActive(false);
            }
        }
    }

    void UpdateAllItems()
    {
        UpdateItems(transform.parent.gameObject);
    }

    /// <summary>
    /// Rebuilds the list for the current channel: it clears the scroll view under MsgList, sets
    /// ItemMaxCount to the message count divided by the columns (one row per message), and scrolls
    /// toward the newest rows.
    /// </summary>
    void UpdateItems(UnityEngine.GameObject panelObj)
    {
        UIDraggablePanelEx uiDraggableScript = panelObj.GetComponent<UIDraggablePanelEx>();
        UnityEngine.GameObject goRoot = panelObj.transform.FindChild("MsgList").gameObject;
        UnityEngine.GameObject goWithoutChilren = null;

        UnityUtility.ResetScrollListView(goRoot, goWithoutChilren);

        List<ChatMsgItem> tMsg = Singleton<GlobalMG>.Ins.m_ChatMsgController.GetMsgRecord(_currentSelectedTag);

        if (uiDraggableScript != null)
        {
            float totalRow = (float)(tMsg.Count) / mc_iPageColumnNum;
            if (totalRow < 0)
            {
                totalRow = 0;
            }
            uiDraggableScript.ItemMaxCount = (int)(totalRow);
            uiDraggableScript.UpdateAllItems(true);
            // 这里显示可能不正确要EnsureVisible
            uiDraggableScript.EnsureVisible(uiDraggableScript.ItemMaxCount - mc_iPageRowNum + 1); //总数-行数+1为出现最后一行的脚标
        }
    }

    /// <summary>
    /// Scrolls back to the start and registers the row callback again, before UpdateAllItems
    /// refills the rows.
    /// </summary>
    private void resetPosition()
    {
        m_kDraggablePanelEx.ResetPosition();
        m_kDraggablePanelEx.SetItemDataUpdate(ScrollChatItemDataChange);
    }

    /// <summary>
    /// Unsubscribes the same five handlers that Start added, so events that arrive after the panel
    /// is gone don't reach it.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Role_Success, OnTalkRoleSuccess); //监听聊天成功
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Local_Success, OnTalkLocalSuccess); //监听聊天成功
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Show_Bag_Item, OnShowBagItem); //当一个道具被点击
        Singleton<NotificationMG>.Ins.RemoveListener<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, OnRefreshMsgList); //刷新消息列表
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RECEIVED_TALK, OnRecieveDestroy); //接受到友聊请求
    }

    /// <summary>
    /// 如果大厅指定了进入某个频道，就自动进入该频道
    /// </summary>
    /// <param name="talkLocalType"></param>
    public void SetDefaultTag(TalkLocalType talkLocalType, int uid, string name)
    {
        // For private chat this stores the target uid, records the name under that uid in
        // ContactNameDict if none is there yet, and shows a shortened name on the label. It runs
        // even when private chat is already selected, so the target can change without a channel
        // switch.
        if (talkLocalType == TalkLocalType.Talk_Local_None)
        {
            _currentSelectedUID = uid;
            if (!Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict.ContainsKey(uid))
            {
                Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict.Add(uid, name);
            }
            // Names longer than two characters keep their first two plus "..", e.g. "Alice"
            // becomes "Al..".
            if (name.Length > 2)
            {
                name = name.Substring(0, 2) + "..";
            }
            PrivateChatNameLabel.text = string.Format(Localization.instance.Get("Chat_Say"), name);
        }

        // Already on this channel, so the checkbox and the list stay as they are.
        if (_currentSelectedTag == talkLocalType)
        {
            return;
        }
        _currentSelectedTag = talkLocalType;

        switch (_currentSelectedTag)
        {
            case TalkLocalType.Talk_Local_None:
                PrivateTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_Guild:
                GuildTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_Public:
                PublicTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_World:
                WorldTag.isChecked = true;
                break;
        }

        // Checking the box alone doesn't refill the list; this call does.
        UpdateMsgListBySelectedTag();
    }

    /// <summary>
    /// Reads the message id and the payload from the CP_RECEIVED_TALK event data, and returns when
    /// the id is not 0 or the payload is null.
    /// </summary>
    private void OnRecieveDestroy(object _Data)
    {
        ushort msgId = (ushort)EventData.First(_Data);
        if (msgId != 0)
        {
            return;
        }

        byte[] _ProtoData = (byte[])EventData.Second(_Data);
        if (_ProtoData == null)
        {
            return;
        }
    }

    /// <summary>
    /// Sends the text of the active input to the current channel. The steps run in order: channel
    /// checks, trim to 70 characters, sensitive-word filter, empty check, item-text swap, then the
    /// request for that channel. The inputs aren't cleared here; the success handlers clear them.
    /// </summary>
    void OnSubmitMsg(UnityEngine.GameObject go)
    {
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World) //如果是大喇叭
        {
            // World chat needs at least one of item 120609001. With none,
            // GetResourceIsEnoughOrNotAndPopBox decides, and sending continues only if it returns
            // true.
            if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) <= 0)
            {
                //为了避免弹出升级喇叭的两个框，所以这边只做判断
                if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, 1, true, 120609001, null))
                {
                    return;
                }

            }
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            // Guild chat outside a guild shows alert 210100073 and sends nothing.
            if (!Singleton<DataCenter>.Ins.m_GuildData.isInGuild())
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100073), null, null);
                return;
            }
        }
        string _MsgStr = string.Empty;
        if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            _MsgStr = MsgInputPrivate.text;
        }
        else
        {
            _MsgStr = MsgInput.text;
        }

        // Example: an 85-character message keeps its first 70 characters. Trimming comes before
        // the item swap, so the text that is sent can exceed 70.
        if (_MsgStr.Length > 70)
        {
            _MsgStr = _MsgStr.Substring(0, 70);
        }
        FilterResultType _Ret = LoginMG.hasCantionsSensitiveKey(_MsgStr);
        // A filter result whose integer value is 2 shows alert 210100109 and blocks the send.
        if ((int)_Ret == 2)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100109), null, null);
            return;
        }

        // Empty text is checked after trimming and filtering, so an empty input returns here
        // without a request.
        if (string.IsNullOrEmpty(_MsgStr))
        {
            return;
        }

        // Contains("") is true, so the empty check is what stops the swap when no item was
        // inserted. If the player typed around the item text, only the item part is replaced, and
        // the whole result is kept in _tempItemEncodedStr.
        if (_MsgStr.Contains(_tempItemText) && !string.IsNullOrEmpty(_tempItemText))
        {
            _MsgStr = _MsgStr.Replace(_tempItemText, _tempItemEncodedStr);
            _tempItemEncodedStr = _MsgStr;
        }
        else
        {
            _tempItemEncodedStr = _MsgStr;
        }


        // World chat goes out as CP_TALK_WORLD. Public and guild chat go out as TP_TALK_LOCAL with
        // the channel's enum value in local. Private chat goes as TP_TALK_ROLE to
        // _currentSelectedUID. Any other channel value sends nothing.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            ChatProtocol.ChatToLocal_Request tRequest = new ChatProtocol.ChatToLocal_Request();
            tRequest.message = _MsgStr;
            tRequest.local = (int)_currentSelectedTag;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatProtocol.ChatToLocal_Request>(Net.NetProtocol.CP_TALK_WORLD, tRequest);

        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_Public ||
            _currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            ChatProtocol.ChatToLocal_Request tRequest = new ChatProtocol.ChatToLocal_Request();
            tRequest.message = _MsgStr;
            tRequest.local = (int)_currentSelectedTag;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatProtocol.ChatToLocal_Request>(Net.NetProtocol.TP_TALK_LOCAL, tRequest);
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            // With no private target chosen, alert 210100079 is shown and no request is sent.
            if (_currentSelectedUID == 0)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100079), null, null);
                return;
            }

            ChatProtocol.ChatToRole_Request tRequest = new ChatProtocol.ChatToRole_Request();
            tRequest.uid = _currentSelectedUID;
            tRequest.message = _MsgStr;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatProtocol.ChatToRole_Request>(Net.NetProtocol.TP_TALK_ROLE, tRequest);

        }
    }

    private void OnHornChargeConfirm()
    {

    }

    /// <summary>
    /// Switches to world chat only when the box becomes checked and world isn't already the
    /// channel; an uncheck event changes nothing. The three handlers below follow the same rule for
    /// their channels.
    /// </summary>
    private void OnWorldTagActivate(bool mChecked)
    {
        if (mChecked == true && _currentSelectedTag != TalkLocalType.Talk_Local_World)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_World;
            UpdateMsgListBySelectedTag();
        }
    }

    private void OnPrivateTagActivate(bool mChecked)
    {
        if (mChecked == true && _currentSelectedTag != TalkLocalType.Talk_Local_None)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_None;
            UpdateMsgListBySelectedTag();
        }
    }

    private void OnPublicTagActive(bool mChecked)
    {
        if (mChecked == true && _currentSelectedTag != TalkLocalType.Talk_Local_Public)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_Public;
            UpdateMsgListBySelectedTag();
        }
    }

    private void OnGuildTagActive(bool mChecked)
    {
        if (mChecked == true && _currentSelectedTag != TalkLocalType.Talk_Local_Guild)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_Guild;
            UpdateMsgListBySelectedTag();
        }
    }

    /// <summary>
    /// Refreshes only when the broadcast channel is the one on screen; other channels are ignored.
    /// </summary>
    private void OnRefreshMsgList(TalkLocalType talkType)
    {
        if (_currentSelectedTag == talkType)
        {
            UpdateMsgListBySelectedTag();
        }
    }

    /// <summary>
    /// Handles a click on a link in a chat row. A "name" link opens the contact panel for that uid
    /// unless it is the player's own, and an "equip" link shows the item encoded in the link text.
    /// </summary>
    void onLinkClicked(UnityEngine.GameObject senderGo)
    {
        NGUILinkText tLinkText = senderGo.GetComponent<NGUILinkText>();

        if (tLinkText != null)
        {
            if (tLinkText.linkText == "0")
            {
                return; //0为传送到农场的ID，所以这边要判断
            }
            else if (senderGo.name == "name") //角色名字
            {
                // linkText is parsed as an int here and again below, so non-numeric text makes
                // int.Parse throw.
                if (Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id == int.Parse(tLinkText.linkText)) //若自己是ＩＤ
                {
                    return;
                }
                UnityEngine.GameObject friendLinkPanel = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.ChatContactPanel, UIEffectType.None);
                friendLinkPanel.transform.parent = senderGo.transform.parent;
                friendLinkPanel.GetComponent<ChatContactPanelLogic>().SetFriendUID(this, int.Parse(tLinkText.linkText));
                // Example: a grandparent y of -40 plus a label y of 60 sums to 20, which is under
                // 150, so the panel goes 180 above the label. A sum of 200 keeps the label's y.
                // Both branches use a z 10 below the label's.
                if ((senderGo.transform.parent.parent.localPosition.y + senderGo.transform.localPosition.y) < 150)
                {
                    friendLinkPanel.transform.localPosition = new Vector3(senderGo.transform.localPosition.x, senderGo.transform.localPosition.y + 180, senderGo.transform.localPosition.z - 10);
                }
                else
                {
                    friendLinkPanel.transform.localPosition = new Vector3(senderGo.transform.localPosition.x, senderGo.transform.localPosition.y, senderGo.transform.localPosition.z - 10);
                }
                // Sets the scale back to 1 after the reparenting above.
                friendLinkPanel.transform.localScale = new Vector3(1, 1, 1);
            }
            else if (senderGo.name == "equip") //道具
            {
                AskForItemData(tLinkText.linkText); //解析链接中的道具数据
            }

        }
    }

    /// <summary>
    /// 点击了一个道具 并且该道具已通过发送请求激活道具使用按钮
    /// </summary>
    /// <param name="slot"></param>
    void OnShowBagItem(ClickableSlotLogic slot)
    {
        // Closes any open item picker panel, found by its clone name, before taking the chosen
        // item.
        if (GameObject.Find("ShowItemPanel(Clone)") != null)
        {
            UiFactory.Ins.UnshowUI(GameObject.Find("ShowItemPanel(Clone)"), UIEffectType.None);
        }

        // Overwrites the whole active input with the item's text, dropping anything typed. The
        // text and its encoded form are kept for the swap in OnSubmitMsg.
        ItemData tItemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId];
        if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            MsgInputPrivate.text = ChatMsgController.ConvertItemToText(tItemData);
            _tempItemText = MsgInputPrivate.text;
        }
        else
        {
            MsgInput.text = ChatMsgController.ConvertItemToText(tItemData);
            _tempItemText = MsgInput.text;
        }

        _tempItemEncodedStr = ChatMsgController.ConvertItemToEncodedStr(tItemData);
    }

    /// <summary>
    /// Puts the UI system into the ShowItem state, then opens the item panel; a picked item comes
    /// back through the Show_Bag_Item event to OnShowBagItem.
    /// </summary>
    private void OnShowItemBtnClicked(UnityEngine.GameObject go)
    {
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.ShowItem);
        UiFactory.Ins.ShowModalUI(UiPrefabName.ShowItemPanel, false, UIEffectType.PopOut);
    }

    private void refreshFriendList()
    {
        Cmd.Count_Request req = new Cmd.Count_Request();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Count_Request>(Net.NetProtocol.CP_LOAD_FRIEND, req);
    }

    /// <summary>
    /// The single path every channel change takes: reset the scroll, rebuild the rows, clear the
    /// private unread count when private chat is shown, then set the inputs and buttons.
    /// </summary>
    private void UpdateMsgListBySelectedTag()
    {
        this.resetPosition();
        UpdateAllItems();
        if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            Singleton<GlobalMG>.Ins.m_ChatMsgController.ResetPrivateMsgNum();
        }
        this.refreshMsgSubmitBtn();
    }

    /// <summary>
    /// Shows the private input only for private chat and the other input for every other channel.
    /// World chat gets the second send button and a label with the count of item 120609001, written
    /// in one colour tag when the count is 0 and another otherwise.
    /// </summary>
    private void refreshMsgSubmitBtn()
    {
        //显示正确的输入框
        if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            MsgInputPrivate.gameObject.SetActive(true);
            MsgInput.gameObject.SetActive(false);
        }
        else
        {
            MsgInputPrivate.gameObject.SetActive(false);
            MsgInput.gameObject.SetActive(true);
        }

        //显示正确的发送按钮
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            MsgSubmitWithHornBtn.SetActive(true);
            MsgSubmitBtn.SetActive(false);

            if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) == 0)
            {
                HornNumLabel.text = "[B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) + "[-]";
            }
            else
            {
                HornNumLabel.text = "[098C2B]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) + "[-]";
            }
        }
        else
        {
            MsgSubmitWithHornBtn.SetActive(false);
            MsgSubmitBtn.SetActive(true);
        }
    }

    /// <summary>
    /// On world chat, one item 120609001 is removed from the local count. Both inputs and the item
    /// fields are then cleared, and the list is refreshed, which also redraws the count label.
    /// </summary>
    private void OnTalkLocalSuccess(bool isSuccess)
    {
        if (!isSuccess)
        {
            return;
        }

        if (_currentSelectedTag == TalkLocalType.Talk_Local_World) //如果是世界频道
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120609001, 1);
        }
        else
        { }

        MsgInputPrivate.text = string.Empty;
        MsgInput.text = string.Empty;
        _tempItemText = string.Empty;
        _tempItemEncodedStr = string.Empty;
        UpdateMsgListBySelectedTag();

    }

    /// <summary>
    /// Clears the inputs the same way OnTalkLocalSuccess does, but for a private message, and
    /// removes no item.
    /// </summary>
    private void OnTalkRoleSuccess(bool isSuccess)
    {
        if (!isSuccess)
        {
            return;
        }

        MsgInputPrivate.text = string.Empty;
        MsgInput.text = string.Empty;
        _tempItemText = string.Empty;
        _tempItemEncodedStr = string.Empty;
        UpdateMsgListBySelectedTag();
    }

    //从链接文本中解析出道具数据并显示
    public void AskForItemData(string itemDataStr)
    {
        // The link text is deserialized into an ItemData_Response, so the item is shown from the
        // link alone, without a server request.
        Cmd.ItemData_Response tResponse = UnityUtility.StringToObject<Cmd.ItemData_Response>(itemDataStr);
        this.CP_FIND_ITEM_CallBack(new ItemData(tResponse));
    }

    //显示道具静态数据
    public void CP_FIND_ITEM_CallBack(ItemData _Item)
    {
        // Opens the item info panel modally and fills it with the item, passing 100, nulls and
        // empty strings for the other arguments.
        UnityEngine.GameObject _ItemStaticsInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
        ItemStaticInfoScript _ItemStaticInfoScipt = _ItemStaticsInfo.GetComponent<ItemStaticInfoScript>();
        _ItemStaticInfoScipt.SetItemInfo(_Item, 100, null, null, string.Empty, string.Empty);
    }
}
