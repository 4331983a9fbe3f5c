/*
 * Drives a chat input area with world, public, guild and private tabs. SetData takes the message
 * record and contact collections from DataCenter's chat data and checks the default tab. Each tab
 * handler sets _currentSelectedTag, refreshes the channel button label and refills textList from
 * the record filtered by channel. OnSubmit filters keywords, checks the world item count or guild
 * membership, sends a world, local or role request for the open tab and remembers the sent text.
 * Incoming messages and send confirmations arrive through NotificationMG listeners added in Start
 * and removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatAreaUILogic : MonoBehaviour
{
    public GameObject ChannelOpenBtn;
    public GameObject InputArea;
    public GameObject HornChargeBtn;

    public UILabel ChannelOpenBtnLabel;
    public UILabel ChatContentLabel;
    public UILabel HornNumLabel;
    
    public UICheckbox WorldTag;
    public UICheckbox PrivateTag;
    public UICheckbox GuildTag;
    public UICheckbox PublicTag;
    public UITextList textList;
    public UIInput mInput;
    public UISprite HornTexture;


    /// <summary>
    /// Instance of the recent contact list prefab; while it is non-null, OnChannelBtnClicked
    /// returns without creating another.
    /// </summary>
    private GameObject _recentContactListGO = null;

    //recent contact list
    private Dictionary<int, string> _recentContactsDict;
    /// <summary>
    /// Uids held newest first, because addNewContact removes any existing copy and inserts at index
    /// 0; the dictionary above maps uid to display name. All three are assigned in SetData.
    /// </summary>
    private List<int> _recentContactsList;
    private List<int> _fixedContactList;

    /// <summary>
    /// Talk_Local_None stands for private chat with _currentSelectedUID, and a uid of 0 there means
    /// no contact has been chosen yet.
    /// </summary>
    private TalkLocalType _currentSelectedTag = TalkLocalType.Talk_Local_None;
    private int _currentSelectedUID;
    /// <summary>
    /// Keyword-filtered text of the last request, read later by the success callbacks once the
    /// server answers.
    /// </summary>
    private string _inputedText = string.Empty;

    private List<ChatMsgItem> _ChatMsgRecord;
    /// <summary>
    /// Tab that SetData checks; Public unless SetDefaultSelectedChannel changes it before SetData
    /// runs.
    /// </summary>
    private TalkLocalType _defaultSelectedTag = TalkLocalType.Talk_Local_Public;
	// Use this for initialization
	void Start ()
    {
        // SetData comes first so the contact collections are set before the label code can read
        // _recentContactsDict.
        SetData();

        refreshChannelBtnLabel();

        UIEventListener.Get(ChannelOpenBtn).onClick = OnChannelBtnClicked;

        //notification observer
        Singleton<NotificationMG>.Ins.AddListener<ChatProtocol.ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, OnRecieveLocalMsg);
        Singleton<NotificationMG>.Ins.AddListener<ChatProtocol.ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, OnRecievePrivateMsg);

        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Role_Success, OnTalkRoleSuccess);
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Local_Success, OnTalkLocalSuccess);

        UIEventListener.Get(HornChargeBtn).onClick = OnHornChargeBtnClick;
	}

    void OnDestroy()
    {
        // Removes the same four event and handler pairs that Start added, so NotificationMG keeps
        // no callbacks into this destroyed object.
        Singleton<NotificationMG>.Ins.RemoveListener<ChatProtocol.ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, OnRecieveLocalMsg);
        Singleton<NotificationMG>.Ins.RemoveListener<ChatProtocol.ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, OnRecievePrivateMsg);

        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Role_Success, OnTalkRoleSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Local_Success, OnTalkLocalSuccess);
    }

    /// <summary>
    /// Opens private chat with one contact. SetData runs first and may check the default tab, so
    /// the private tab is checked after it. The tag is then set to None here, and
    /// SetCurrentSelectedChannel stores the uid, moves it to the front of the recent list and
    /// refreshes the label.
    /// </summary>
    public void CheckPrivateMsgTag(int uid, string name)
    {
        SetData();
        PrivateTag.isChecked = true;
        _currentSelectedTag = TalkLocalType.Talk_Local_None;
        SetCurrentSelectedChannel(uid, name);
    }

    /// <summary>
    /// Only Guild, Public and World are accepted; any other value, including Talk_Local_None, keeps
    /// the current default. The choice takes effect the next time SetData runs.
    /// </summary>
    public void SetDefaultSelectedChannel(TalkLocalType defaultSelectedChannel)
    {
        switch (defaultSelectedChannel)
        {
            case TalkLocalType.Talk_Local_Guild:
                _defaultSelectedTag = TalkLocalType.Talk_Local_Guild;
                break;
            case TalkLocalType.Talk_Local_Public:
                _defaultSelectedTag = TalkLocalType.Talk_Local_Public;
                break;
            case TalkLocalType.Talk_Local_World:
                _defaultSelectedTag = TalkLocalType.Talk_Local_World;
                break;
        }
        
    }

    private void OnChannelItemClick(int channelId , TalkLocalType talkLocalType)
    {
        // The name is read from _recentContactsDict by channelId, and the indexer throws
        // KeyNotFoundException if that id has no entry.
        SetCurrentSelectedChannel(channelId, _recentContactsDict[channelId]);
    }

    //tag button
    //world chat
    private void OnWorldTagActivate(bool mChecked)
    {
        // The checkbox callback fires on both check and uncheck; only the checking call switches
        // the tab.
        if (mChecked == false) return;
        _currentSelectedTag = TalkLocalType.Talk_Local_World;

        refreshChannelBtnLabel();

        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
        UpdateMsgListBySelectedTag();
    }
    // private chat
    private void OnPrivateTagActivate(bool mChecked)
    {
        if (mChecked == false) return;
        // Private chat uses Talk_Local_None, so the label then shows the selected contact's name
        // or the select prompt.
        _currentSelectedTag = TalkLocalType.Talk_Local_None;
        refreshChannelBtnLabel();

        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
        UpdateMsgListBySelectedTag();
    }
    //public chat
    private void OnPublicTagActive(bool mChecked)
    {
        if (mChecked == false) return;
        _currentSelectedTag = TalkLocalType.Talk_Local_Public;
        refreshChannelBtnLabel();

        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
        UpdateMsgListBySelectedTag();
    }
    //guild chat
    private void OnGuildTagActive(bool mChecked)
    {
        if (mChecked == false) return;
        _currentSelectedTag = TalkLocalType.Talk_Local_Guild;
        refreshChannelBtnLabel();

        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
        UpdateMsgListBySelectedTag();

    }

    private void OnSubmit()
    {
        if (textList == null)
            return;

        // It's a good idea to strip out all symbols as we don't want user input to alter colors, add new lines, etc
        string text = NGUITools.StripSymbols(mInput.text);

        // If nothing is left after stripping, nothing is sent and the input field is left as it
        // was.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        // Every configured keyword is replaced with *** wherever it occurs. For example, with
        // keyword "abc", the text "xabcabc" becomes "x******".
        foreach (var pair in Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig())
        {
            if (text.Contains(pair.Value.KeyWord) == true)
            {
                text = text.Replace(pair.Value.KeyWord, "***");
            }
        }

        // World chat needs at least one of item 120609001, the count refreshHornNum shows. With
        // none, the same prompt as the charge button appears, and confirming it opens the store.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001,0) <= 0)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, 
                    new CombatEventData(210000048, string.Empty, false, false), OnHornChargeConfirm, null);
                return;
            }
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            // Guild chat is refused with a plain alert when the player is not in a guild.
            if (Singleton<DataCenter>.Ins.m_GuildData.isInGuild() == false)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                    new CombatEventData(210100073), null, null);
                return;
            }
        }
        
        
        // World sends CP_TALK_WORLD; Public and Guild share TP_TALK_LOCAL with the tag in the
        // local field; private sends TP_TALK_ROLE to the selected uid.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            ChatProtocol.ChatToLocal_Request requestData = new ChatProtocol.ChatToLocal_Request();
            requestData.message = text;
            requestData.local = (int)_currentSelectedTag;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_TALK_WORLD, requestData);
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_Public || _currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            ChatProtocol.ChatToLocal_Request requestData = new ChatProtocol.ChatToLocal_Request();
            requestData.message = text;
            requestData.local = (int)_currentSelectedTag;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.TP_TALK_LOCAL, requestData);
        }
        else if(_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            // With no contact chosen, the message is only logged, and the input keeps its text
            // because the method returns before clearing it.
            if (_currentSelectedUID == 0)
            {
                Debug.Log("please select an friend to talk.");
                return;
            }

            ChatProtocol.ChatToRole_Request requestData = new ChatProtocol.ChatToRole_Request();
            requestData.uid = _currentSelectedUID;
            requestData.message = text;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.TP_TALK_ROLE, requestData);
        }

        // The sent text is kept for OnTalkLocalSuccess and OnTalkRoleSuccess. The world item is
        // deducted in OnTalkLocalSuccess, not here.
        _inputedText = text;
        mInput.text = string.Empty;
        mInput.selected = false;
    }

    private void OnChannelBtnClicked(GameObject obj)
    {
        // The contact list opens only when the tag is None; a click on any of the three channel
        // tabs does nothing.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_Guild ||
            _currentSelectedTag == TalkLocalType.Talk_Local_Public ||
            _currentSelectedTag == TalkLocalType.Talk_Local_World)
            return;

        // Only one list instance exists at a time.
        if (_recentContactListGO != null)
            return;

        _recentContactListGO = (GameObject)Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/RecentContactList"));
        _recentContactListGO.transform.parent = InputArea.transform;
        _recentContactListGO.transform.localScale = new Vector3(1f, 1f, 1f);
        _recentContactListGO.transform.localPosition = new Vector3(-190f, -135f, -20f);

        // This tests PrivateTag.isChecked, not the tag: when the private checkbox is unchecked,
        // the list also receives the fixed contacts.
        if(PrivateTag.isChecked == false)
        {
            _recentContactListGO.GetComponent<RecentContactListUILogic>().InitWithData(_fixedContactList, _recentContactsList, _recentContactsDict);
        }
        else
        {
            _recentContactListGO.GetComponent<RecentContactListUILogic>().InitWithData(_recentContactsList, _recentContactsDict);
        }
    }


    /// <summary>
    /// Shows the same confirm prompt that an out-of-stock world send shows; confirming it calls
    /// OnHornChargeConfirm, which opens the store panel modally.
    /// </summary>
    private void OnHornChargeBtnClick( GameObject go)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
                    new CombatEventData(210000048, string.Empty, false, false), OnHornChargeConfirm, null);
        return;
    }

    private void OnHornChargeConfirm()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.StorePanel, true, UIEffectType.SwitchIn);
    }

    private void SetData()
    {
        _ChatMsgRecord = Singleton<DataCenter>.Ins.m_ChatMsgData.ChatMsgRecord;
        _recentContactsDict = Singleton<DataCenter>.Ins.m_ChatMsgData.RecentContactsDict;
        _recentContactsList = Singleton<DataCenter>.Ins.m_ChatMsgData.RecentContactsList;
        _fixedContactList = Singleton<DataCenter>.Ins.m_ChatMsgData.FixedContactList;

        // Checks the checkbox for the default tab; Talk_Local_None has no case, so no checkbox is
        // checked for it.
        switch (_defaultSelectedTag)
        {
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
    }

    private void refreshChannelBtnLabel()
    {
        
        // Each label is wrapped in an NGUI colour tag, [RRGGBB]...[-]. The text is the localized
        // channel name followed by the Chat_Channel text.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            ChannelOpenBtnLabel.text = "[296504]" + Localization.instance.Get("Chat_World") + Localization.instance.Get("Chat_Channel") + "[-]";
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_Public)
        {
            ChannelOpenBtnLabel.text = "[296504]" + Localization.instance.Get("Chat_Public") + Localization.instance.Get("Chat_Channel") + "[-]";
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            ChannelOpenBtnLabel.text = "[296504]" + Localization.instance.Get("Guild_Guild") + Localization.instance.Get("Chat_Channel") + "[-]";
        }
        else if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            // On the private tab, the contact's name must already be in _recentContactsDict, which
            // SetCurrentSelectedChannel ensures before this runs; uid 0 shows the Chat_Select
            // prompt instead.
            if (_currentSelectedUID != 0)
            {
                ChannelOpenBtnLabel.text = "[296504]" + _recentContactsDict[_currentSelectedUID] + "[-]";
            }
            else
            {
                ChannelOpenBtnLabel.text = "[296504]" + Localization.instance.Get("Chat_Select") + "[-]";
            }
        }

        // Runs on every label refresh, so the item count's visibility follows the tab.
        refreshHornNum();
    }

    /// <summary>
    /// uid 0 is ignored. A name is stored only the first time its uid is seen, so an existing name
    /// is kept. When isRecentContact is true the uid moves to the front: list [5, 9] plus 9 gives
    /// [9, 5], and then plus 7 gives [7, 9, 5].
    /// </summary>
    private void addNewContact(int uid, string name, bool isRecentContact)
    {
        if (uid == 0)
            return;

        if (_recentContactsDict.ContainsKey(uid) == false)
        {
            _recentContactsDict.Add(uid, name);
        }

        if (isRecentContact == false)
            return;

        if (_recentContactsList.Contains(uid) == true)
        {
            _recentContactsList.Remove(uid);
        }

        _recentContactsList.Insert(0, uid);
    }

    private void refreshHornNum()
    {
        // The item count and its icon are shown only on the world tab.
        if (_currentSelectedTag != TalkLocalType.Talk_Local_World)
        {
            HornNumLabel.text = string.Empty;
            HornTexture.gameObject.SetActive(false);
            return;
        }
        else
        {
            HornTexture.gameObject.SetActive(true);
            // A count of exactly zero gets one colour tag and any other count gets a different
            // one.
            if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) == 0)
            {
                HornNumLabel.text = "[B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0).ToString() + "[-]";
            }
            else
            {
                HornNumLabel.text = "[098C2B]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0).ToString() + "[-]";
            }
        }
    }

    private void UpdateMsgListBySelectedTag()
    {
        // Clears the list and refills it in record order with the entries whose ChannelType equals
        // the tag's int value.
        textList.Clear();

        for (int i = 0; i < _ChatMsgRecord.Count; i++)
        {
            if (_ChatMsgRecord[i].ChannelType == (int)_currentSelectedTag)
            {
                textList.Add(_ChatMsgRecord[i].MsgCotent);
            }
        }
        
    }

    /// <summary>
    /// The contact is recorded as most recent before the label reads its name from the dictionary.
    /// </summary>
    private void SetCurrentSelectedChannel(int uid, string name)
    {
        _currentSelectedUID = uid;
        addNewContact(uid, name, true);
        refreshChannelBtnLabel();
    }

    /// <summary>
    /// Wraps content in an NGUI colour tag chosen by text type; MyName and PrivateMSG share a
    /// colour, and any other type gets the default. For example, Event with "x" gives
    /// "[bf2e0c]x[-]".
    /// </summary>
    private string getEncodedString(ChatRoomTextType textType, string content)
    {
        string sb = string.Empty;
        switch (textType)
        {
            case ChatRoomTextType.MyName:
            case ChatRoomTextType.PrivateMSG:
                sb = "[c2365d]";
                break;
            case ChatRoomTextType.OthersName:
                sb = "[8305a8]";
                break;
            case ChatRoomTextType.WorldMSG:
                sb = "[296504]";
                break;
            case ChatRoomTextType.Event:
                sb = "[bf2e0c]";
                break;
            default:
                sb = "[5a3e2c]";
                break;
        }
        return sb + content + "[-]";
    }

    /// <summary>
    /// Runs when the server confirms a local send. On the world tab, one of item 120609001 is
    /// removed locally and the count label is refreshed.
    /// </summary>
    private void OnTalkLocalSuccess(bool isSuccess)
    {
        if (isSuccess == false)
            return;

        string hornString = string.Empty;

        if (_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            hornString = getEncodedString(ChatRoomTextType.WorldMSG, "[" + Localization.instance.Get("Chat_World") + "]") + getEncodedString(ChatRoomTextType.MyName, Localization.instance.Get("Chat_Me") + ": ") + getEncodedString(ChatRoomTextType.WorldMSG, _inputedText);
                
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120609001,1);
            refreshHornNum();
        }
        else
        {
            hornString = getEncodedString(ChatRoomTextType.MyName, Localization.instance.Get("Chat_Me") + ": ") + getEncodedString(ChatRoomTextType.WorldMSG, _inputedText);
        }
    }

    private void OnTalkRoleSuccess(bool isSuccess)
    {
        if (isSuccess == false)
            return;

        // Reads _recentContactsDict[_currentSelectedUID], which throws if that uid has no entry.
        string hornString = getEncodedString(ChatRoomTextType.PrivateMSG, "[" + Localization.instance.Get("Chat_Private") + ": " + getEncodedString(ChatRoomTextType.OthersName, _recentContactsDict[_currentSelectedUID]) + "]") + getEncodedString(ChatRoomTextType.MyName, Localization.instance.Get("Chat_Me") + ": ") + _inputedText;
    }
    private void OnRecieveLocalMsg(ChatProtocol.ChatToLocal_Response response)
    {
        // Appends the message only when the response's local value equals the open tab's int
        // value.
        if ((int)_currentSelectedTag != response.local)
            return;
        textList.Add(getEncodedString(ChatRoomTextType.OthersName, response.rolename + ": ") + response.message);
    }

    private void OnRecievePrivateMsg(ChatProtocol.ChatToRole_Response response)
    {
        // The message is shown only on the private tab, from any sender, not only the selected
        // contact. The sender is moved to the front of the recent contacts either way.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            textList.Add(getEncodedString(ChatRoomTextType.PrivateMSG, "[" + Localization.instance.Get("Chat_Private") + "]") + getEncodedString(ChatRoomTextType.OthersName, response.rolename + ": ") + response.message);
        }        
        addNewContact(response.uid, response.rolename.ToString(), true);        
    }
}
