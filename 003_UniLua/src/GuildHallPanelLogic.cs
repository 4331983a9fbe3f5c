/*
 * Runs a four-tab guild hall panel (members, log, applications, rank), each showing server data in
 * a recycling scroll list, plus a header with guild level progress. A tab's activate handler
 * clears the scroll panel, resets the paging counters, sets M_LoadType and asks GuildMG for data.
 * The matching success event, subscribed in Awake, stores the list, creates item objects if needed
 * and calls UpdateAllItems, which sets the item count so the drag panel calls ScrollItemDataChange
 * for each visible row. M_LoadType is the state every handler consults, so it must be set before
 * the reply arrives. The log and rank tabs load further pages through the drag-up-top delegate
 * using the running index counters.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

public class GuildHallPanelLogic:MonoBehaviour {
    public UILabel TitleLabel;//帮 会
    public UILabel Label;
    public UILabel LevelNode;//等级节点
    public UISlider LevelProgress;//升级进度条
    public UILabel LevelProgressLabel;
    public GameObject RewardBtn;//贡献奖励按钮
    public GameObject RewardBtnEffect;//贡献奖励特效
    public GameObject LeftGridLayer;//复选按钮层
    public GameObject MemberCheckBox;//成员复选
    public GameObject LogCheckBox;//日志复选
    public GameObject CheckCheckBox;//审核复选
    public GameObject RankCheckBox;//排行复选
    public GameObject MemberCheckBoxRedPoint;//成员复选红点
    public GameObject LogCheckBoxRedPoint;//日志复选红点
    public GameObject CheckCheckBoxRedPoint;//审核复选红点
    public GameObject RankCheckBoxRedPoint;//排行复选红点
    public GameObject MemberRightNode;//成员右节点
    public GameObject LogRightNode;//日志右节点
    public GameObject CheckRightNode;//审核右节点
    public GameObject RankRightNode;//排行右节点
    public GameObject IgnoreAllApplyBtn;//全部忽略按钮
    public GameObject PostOfferBtn;//发布召集令按钮
    public GameObject DragPanel;//拖拽子节点
    public GameObject BackBtn;//返回按钮
    public GameObject RuleBtn;//规则按钮
    public GameObject ExitGuildBtn;//退出帮会按钮
    public GameObject CheckShowLabel;//审核提示节点

    /// <summary>
    /// Assigned at the end of Awake; UpdateAllItems skips the scroll panel while this is still
    /// null.
    /// </summary>
    private UIDraggablePanelEx m_DragPanelEx;

    /// <summary>
    /// Picks which list ScrollItemDataChange, UpdateAllItems and ScrollDragUpTop work on; None, set
    /// while clearing, gives an item count of 0.
    /// </summary>
    private EGuildHallLoadType M_LoadType;
    private List<GuildMemberData> m_MemberList;
    private List<GuildLog_Response> M_LogList;
    private List<GuildApplyData> m_ApplyList;
    private List<Guild_Response> m_GuildList;

    /// <summary>
    /// Number of reusable row objects created per tab; the drag panel rebinds them to data indexes
    /// while scrolling, so a list longer than 6 still shows in full.
    /// </summary>
    private int PrefabItemNums = 6;
    /// <summary>
    /// Number of guild rows received so far, sent as the start offset of the next page request:
    /// after a reply of 10 rows, the next request asks for 10 rows starting at 10. ClearData resets
    /// it to 0.
    /// </summary>
    private int currentLoadGuildListIndex = 0;
    private int currentLoadGuildListCount = 10;
    /// <summary>
    /// Advanced by the count of each log reply and used as the next page's start offset, like the
    /// guild list index.
    /// </summary>
    private int currentLoadLogListIndex = 0;
    private int currentLoadLogListCount = 10;

    /// <summary>
    /// Subscribes every notification handler, wires the buttons and fills the header and red
    /// points; m_DragPanelEx is fetched last, so nothing above may rely on it.
    /// </summary>
    void Awake() {
        Singleton<NotificationMG>.Ins.AddListener<List<GuildMemberData>>(AllEvent.Load_Guild_Member_List_Success,
            LoadGuildMemberSuccess);
        Singleton<NotificationMG>.Ins.AddListener<List<GuildApplyData>>(AllEvent.Load_Guild_Check_Success,
            LoadGuildApplySuccess);
        Singleton<NotificationMG>.Ins.AddListener<List<Guild_Response>>(AllEvent.Load_Guild_Success,
            LoadGuildRankSuccess);

        Singleton<NotificationMG>.Ins.AddListener<List<GuildLog_Response>>(AllEvent.Load_Log_Success,
            LoadGuildLogSuccess);

        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Check_Guild_Success,
            CheckGuildSuccess);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Check_Guild_Wrong,
            CheckGuildWrong);

        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Exit_Guild_Success,
            OnExitGuildSuccess);

        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Relegate_Guild_Member_Success,
            updateGuildMemberSuccess);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Elevate_Guild_Member_Success, updateGuildMemberSuccess);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Dismiss_Guild_Member_Success, updateGuildMemberSuccess);

        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_Contribution_Reward_Success,
            setRewardBtnState);

        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Contribution_Update, UpdateGuildContribution);

        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Notify, RedPointShowFunc);


        UIEventListener.Get(RewardBtn).onClick = OnRewardBtnClick;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(RuleBtn).onClick = OnRuleBtnClick;
        UIEventListener.Get(ExitGuildBtn).onClick = OnExitGuildBtnClick;
        UIEventListener.Get(PostOfferBtn).onClick = OnPostOfferBtnClick;


        setText();
        setRewardBtnState();
        setCheckPowerState();
        RedPointShowFunc();
        m_DragPanelEx = DragPanel.GetComponent<UIDraggablePanelEx>();
    }

    void Start() {
        // Start runs after Awake, so this guildpost check overrides the visibility
        // setCheckPowerState gave PostOfferBtn: the button is hidden only when guildpost is 1.
        if (Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.guildpost != 1) {
            PostOfferBtn.SetActive(true);
        } else {
            PostOfferBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Removes each listener added in Awake with the same delegate, then clears the guild list
    /// cached in DataCenter.
    /// </summary>
    void OnDestroy() {
        Singleton<NotificationMG>.Ins.RemoveListener<List<GuildMemberData>>(AllEvent.Load_Guild_Member_List_Success,
            LoadGuildMemberSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<List<GuildApplyData>>(AllEvent.Load_Guild_Check_Success,
            LoadGuildApplySuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<List<Guild_Response>>(AllEvent.Load_Guild_Success,
            LoadGuildRankSuccess);

        Singleton<NotificationMG>.Ins.RemoveListener<List<GuildLog_Response>>(AllEvent.Load_Log_Success,
            LoadGuildLogSuccess);

        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Check_Guild_Success,
            CheckGuildSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Check_Guild_Wrong,
            CheckGuildWrong);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Exit_Guild_Success,
            OnExitGuildSuccess);

        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Relegate_Guild_Member_Success,
            updateGuildMemberSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Elevate_Guild_Member_Success,
            updateGuildMemberSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Dismiss_Guild_Member_Success,
            updateGuildMemberSuccess);

        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_Contribution_Reward_Success,
            setRewardBtnState);

        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Contribution_Update, UpdateGuildContribution);

        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Notify, RedPointShowFunc);

        Singleton<DataCenter>.Ins.m_GuildData.clearTotalGuildListData();
    }

    #region//Load Success

    /// <summary>
    /// Stores the member list and adds PrefabItemNums member rows without checking for existing
    /// children; the tab handler's ClearAllItemDragPanel empties the panel before the request, so
    /// rows from another tab are not mixed in.
    /// </summary>
    private void LoadGuildMemberSuccess(List<GuildMemberData> response) {

        m_MemberList = response;
        var prefabItemObj = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildMemberItem");
        for (int i = 0; i < PrefabItemNums; i++) {
            var obj = NGUITools.AddChild(DragPanel, prefabItemObj, true);
            m_DragPanelEx.AddChildGameObject(obj);
        }
        m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);

        UnityUtility.ResetScrollListView(DragPanel, DragPanel);
        UpdateAllItems();
    }

    /// <summary>
    /// Ignores a null reply. Otherwise it advances the log offset by the reply count and replaces
    /// the shown list with the reply.
    /// </summary>
    private void LoadGuildLogSuccess(List<GuildLog_Response> response) {

        if (response == null) {
            return;
        }
        currentLoadLogListIndex += response.Count;

        M_LogList = response;

        //initial once only
        if (DragPanel.transform.childCount == 0) {
            var prefabItemObj = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildLogItem");
            for (int i = 0; i < PrefabItemNums; i++) {
                var obj = NGUITools.AddChild(DragPanel, prefabItemObj, true);
                m_DragPanelEx.AddChildGameObject(obj);
            }
            m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);
        }

        UnityUtility.ResetScrollListView(DragPanel, DragPanel);
        // Registered on every reply so dragging to the top requests the next log page.
        m_DragPanelEx.SetDragUpTopDelegate(ScrollDragUpTop);
        UpdateAllItems();
    }

    /// <summary>
    /// Same flow as the member reply, using apply rows; UpdateAllItems also toggles the empty-list
    /// hint for this tab.
    /// </summary>
    private void LoadGuildApplySuccess(List<GuildApplyData> response) {

        m_ApplyList = response;
        var prefabItemObj = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildApplyItemArea");

        for (int i = 0; i < PrefabItemNums; i++) {
            var obj = NGUITools.AddChild(DragPanel, prefabItemObj, true);
            m_DragPanelEx.AddChildGameObject(obj);
        }
        m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);

        UnityUtility.ResetScrollListView(DragPanel, DragPanel);
        UpdateAllItems();
    }

    private void LoadGuildRankSuccess(List<Guild_Response> response) {
        // The reply count is compared with the total already loaded and then becomes it, so each
        // reply is treated as the whole list so far: with 10 loaded, a reply of 20 is shown and
        // sets the index to 20, while a reply of 10 is dropped.
        if(response.Count <= currentLoadGuildListIndex) {
            return;
        }
        currentLoadGuildListIndex = response.Count;
        m_GuildList = response;

        // Here the scroll view is reset before rows are created, whereas the log handler resets
        // after creating them.
        UnityUtility.ResetScrollListView(DragPanel, DragPanel);

        //initial once only
        if (DragPanel.transform.childCount == 0) {
            var prefabItemObj = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildHallItemArea");

            for (int i = 0; i < PrefabItemNums; i++) {
                var obj = NGUITools.AddChild(DragPanel, prefabItemObj, true);
                m_DragPanelEx.AddChildGameObject(obj);
            }
            m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);
        }
        m_DragPanelEx.SetDragUpTopDelegate(ScrollDragUpTop);

        UpdateAllItems();
    }

    #endregion


    #region//on check result
    /// <summary>
    /// deal 1 shows one alert message and any other value a different one; both paths refresh the
    /// rows and reload the role's guild data.
    /// </summary>
    private void CheckGuildSuccess(int deal) {
        UpdateAllItems();
        if (deal == 1) {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
                MsgAlertType.kNone, new CombatEventData(210100141));
        }else {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
                MsgAlertType.kNone, new CombatEventData(210100142));
        }
        //通知信息更改
        Singleton<GuildMG>.Ins.LoadRoleGuildData();
    }

    /// <summary>
    /// Refreshes the rows and reloads the role's guild data without showing an alert.
    /// </summary>
    private void CheckGuildWrong(int deal) {
        UpdateAllItems();
        //通知信息更改
        Singleton<GuildMG>.Ins.LoadRoleGuildData();
    }
    #endregion

    #region//on exit guild success
    private void OnExitGuildSuccess() {
        UiFactory.Ins.UnshowUI(this.gameObject);
    }
    #endregion

    /// <summary>
    /// Only the log and rank tabs page; the member and apply tabs ignore drag-to-top.
    /// </summary>
    private void ScrollDragUpTop() {
        switch(M_LoadType) {
            case EGuildHallLoadType.LoadMember:
                break;
            case EGuildHallLoadType.LoadLog:
                Singleton<GuildMG>.Ins.LoadGuildLogListData(currentLoadLogListIndex, currentLoadLogListCount);
                break;
            case EGuildHallLoadType.LoadCheck:
                break;
            case EGuildHallLoadType.LoadRank:
                Singleton<GuildMG>.Ins.LoadGuildListData( currentLoadGuildListIndex, currentLoadGuildListCount);
                break;
            default:
                break;
        }
    }

    #region//update guild member
    /// <summary>
    /// 更新四种职位的操作
    /// </summary>
    private void updateGuildMemberSuccess() {
        // Member rank changes refresh the rows only while the member tab is active.
        if (M_LoadType != EGuildHallLoadType.LoadMember) {
            return;
        }
        UpdateAllItems();
    }
    #endregion

    #region//ScrollItemDataChange

    /// <summary>
    /// Drag-panel callback: go is a reused row object and iInDataIndex the list index it now shows.
    /// The component fetched must match the prefab the current tab created, or GetComponent returns
    /// null.
    /// </summary>
    private void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex) {
        switch (M_LoadType) {
            case EGuildHallLoadType.LoadMember:
                go.GetComponent<GuildMemberItemLogic>().setData((GuildMemberData)m_MemberList[iInDataIndex]);
                break;
            case EGuildHallLoadType.LoadLog:
                go.GetComponent<GuildLogItemLogic>().setData((GuildLog_Response)M_LogList[iInDataIndex]);
                break;
            case EGuildHallLoadType.LoadCheck:
                go.GetComponent<GuildApplyItemAreaLogic>().setData((GuildApplyData)m_ApplyList[iInDataIndex]);
                break;
            case EGuildHallLoadType.LoadRank:
                go.GetComponent<GuildHallItemAreaLogic>().setData(m_GuildList[iInDataIndex]);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets ItemMaxCount from the current tab's list and redraws every row; on the apply tab the
    /// hint label is shown only when there are no applications.
    /// </summary>
    private void UpdateAllItems() {
        int uiTotalCount = 0;
        switch (M_LoadType) {
            case EGuildHallLoadType.LoadMember:
                uiTotalCount = m_MemberList.Count;
                break;
            case EGuildHallLoadType.LoadLog:
                uiTotalCount = M_LogList.Count;
                break;
            case EGuildHallLoadType.LoadCheck:
                uiTotalCount = m_ApplyList.Count;
                if (uiTotalCount > 0) {
                    CheckShowLabel.SetActive(false);
                } else {
                    CheckShowLabel.SetActive(true);
                }

                break;
            case EGuildHallLoadType.LoadRank:
                uiTotalCount = m_GuildList.Count;
                break;
            default:
                break;
        }
        if (m_DragPanelEx != null) {
            m_DragPanelEx.ItemMaxCount = uiTotalCount;
            m_DragPanelEx.UpdateAllItems(true);
        }
    }

    #endregion

    //panel专用！
    private void ClearAllItemDragPanel() {
        // Removes the rows from the drag panel's own bookkeeping before the objects are destroyed.
        // Unity's Destroy takes effect at the end of the frame, so the old children still count
        // until then.
        m_DragPanelEx.removeAllChild(true);
        deleteAllChild(DragPanel);
        // With the type set to None, the following UpdateAllItems sets the item count to 0.
        M_LoadType = EGuildHallLoadType.None;
        UpdateAllItems();
    }

    /// <summary>
    /// Resets both paging offsets so a newly opened tab requests its first page from 0.
    /// </summary>
    private void ClearData() {
        currentLoadGuildListIndex = 0;
        currentLoadLogListIndex = 0;
    }

    /// <summary>
    /// Hides all four column-header nodes and the empty-apply hint; each tab handler then shows
    /// only its own.
    /// </summary>
    private void InitialRightNode() {
        MemberRightNode.SetActive(false);
        LogRightNode.SetActive(false);
        CheckRightNode.SetActive(false);
        RankRightNode.SetActive(false);

        CheckShowLabel.SetActive(false);
    }

    /// <summary>
    /// A null parent is ignored. The child count is read once before the loop, and Destroy is
    /// deferred, so indexing stays valid while the loop runs.
    /// </summary>
    private void deleteAllChild(GameObject parentObj) {
        if (parentObj == null) {
            return;
        }
        int childCount = parentObj.transform.childCount;
        for (int i = 0; i < childCount; i++) {
            GameObject obj = parentObj.transform.GetChild(i).gameObject;
            Destroy(obj);
        }
    }

    #region//Update UI
    /// <summary>
    /// Fills the header through UpdateGuildContribution, then writes localized text into named
    /// child labels of each tab and button.
    /// </summary>
    private void setText() {
        UpdateGuildContribution();

        UnityUtility.SetChildObjectValue(MemberCheckBox, "Label", Localization.instance.Get("Guild_Member_103"));
        UnityUtility.SetChildObjectValue(MemberRightNode, "PlayerName", Localization.instance.Get("Guild_Member_104"));
        UnityUtility.SetChildObjectValue(MemberRightNode, "Position", Localization.instance.Get("Guild_Member_105"));
        UnityUtility.SetChildObjectValue(MemberRightNode, "State", Localization.instance.Get("Guild_Member_106"));
        UnityUtility.SetChildObjectValue(MemberRightNode, "TodayContribution",
            Localization.instance.Get("Guild_Member_107"));

        UnityUtility.SetChildObjectValue(LogCheckBox, "Label", Localization.instance.Get("Guild_Report_101"));
        UnityUtility.SetChildObjectValue(LogRightNode, "Time", Localization.instance.Get("Guild_Report_102"));
        UnityUtility.SetChildObjectValue(LogRightNode, "Event", Localization.instance.Get("Guild_Report_103"));

        UnityUtility.SetChildObjectValue(CheckCheckBox, "Label", Localization.instance.Get("Guild_Check_101"));
        UnityUtility.SetChildObjectValue(CheckRightNode, "MemberName", Localization.instance.Get("Guild_Check_102"));
        UnityUtility.SetChildObjectValue(CheckRightNode, "Level", Localization.instance.Get("Guild_Main_108"));
        UnityUtility.SetChildObjectValue(CheckRightNode, "FightPoint", Localization.instance.Get("Guild_Check_103"));
        UnityUtility.SetChildObjectValue(CheckRightNode, "Check", Localization.instance.Get("Guild_Check_101"));
        UnityUtility.SetChildObjectValue(IgnoreAllApplyBtn, "Label", Localization.instance.Get("Guild_Check_107"));
        UnityUtility.SetChildObjectValue(PostOfferBtn, "Label", Localization.instance.Get("Guild_Check_108"));

        UnityUtility.SetChildObjectValue(RankCheckBox, "Label", Localization.instance.Get("Guild_Rank_101"));
        UnityUtility.SetChildObjectValue(RankRightNode, "Rank", Localization.instance.Get("Guild_Rank_102"));
        UnityUtility.SetChildObjectValue(RankRightNode, "GuildName", Localization.instance.Get("Guild_Rank_103"));
        UnityUtility.SetChildObjectValue(RankRightNode, "ChairMan", Localization.instance.Get("Guild_Rank_104"));
        UnityUtility.SetChildObjectValue(RankRightNode, "GuildLevel", Localization.instance.Get("Guild_Rank_105"));
        UnityUtility.SetChildObjectValue(RankRightNode, "MemberNum", Localization.instance.Get("Guild_Rank_106"));

        UnityUtility.SetChildObjectValue(RuleBtn, "Label", Localization.instance.Get("Guild_Boss_105"));
        UnityUtility.SetChildObjectValue(ExitGuildBtn, "Label", Localization.instance.Get("Guild_Main_110"));
        CheckShowLabel.GetComponent<UILabel>().text = Localization.instance.Get("Guild_Check_109");
    }

    /// <summary>
    /// awardId is unused; the default value lets Awake call this with no argument while the reward
    /// event passes an int.
    /// </summary>
    private void setRewardBtnState(int awardId = 0) {
        RewardBtnEffect.SetActive(Singleton<DataCenter>.Ins.m_GuildData.IsGuildContributionRewardRedShow());
    }

    /// <summary>
    /// Both buttons are shown only with the MemberApproval power; Start later replaces
    /// PostOfferBtn's state with its own guildpost check.
    /// </summary>
    private void setCheckPowerState() {
        IgnoreAllApplyBtn.SetActive(Singleton<DataCenter>.Ins.m_GuildData.IfHasPowerByPowerType(EGuildPowerType.MemberApproval));
        PostOfferBtn.SetActive(Singleton<DataCenter>.Ins.m_GuildData.IfHasPowerByPowerType(EGuildPowerType.MemberApproval));
    }

    /// <summary>
    /// Looks up the config by key 380000000 plus the guild level, so level 3 reads key 380000003.
    /// </summary>
    private void UpdateGuildContribution() {
        var currGuildInfo = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo();
        var nextLvUnionMainConfig = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + currGuildInfo.guildlv);
        TitleLabel.text = Localization.instance.Get("Guild_Main_101");
        LevelNode.text = currGuildInfo.guildlv.ToString();
        // A UnionExp of -1 fills the bar and shows the Guild_102 text instead of numbers.
        if(nextLvUnionMainConfig.UnionExp == -1) {
            LevelProgress.sliderValue = 1.0f;
            LevelProgressLabel.text = Localization.instance.Get("Guild_102");
        }else {
            // The float cast makes this a fractional division: exp 450 against 1000 gives 0.45 and
            // the label "450/1000".
            LevelProgress.sliderValue = currGuildInfo.guildexp / (float)nextLvUnionMainConfig.UnionExp;
            LevelProgressLabel.text = currGuildInfo.guildexp + "/" + nextLvUnionMainConfig.UnionExp;
        }
    }
    #endregion

    /// <summary>
    /// Only the apply tab's red point is driven, from DataCenter's apply flag.
    /// </summary>
    private void RedPointShowFunc() {
        CheckCheckBoxRedPoint.SetActive(Singleton<DataCenter>.Ins.m_GuildData.IsGuildHallApplyRedShow());
    }

    public void setData() {

    }

    #region//btns call back func
    private void OnRewardBtnClick(GameObject obj) {
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildContributionRewardPanel);
    }

    private void OnBackBtnClick(GameObject obj) {
        UiFactory.Ins.UnshowUI(this.gameObject);
    }

    private void OnRuleBtnClick(GameObject obj) {
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildRulePanel);
    }

    private void OnExitGuildBtnClick(GameObject obj) {
        Singleton<GuildMG>.Ins.ExitGuild();
    }

    private void OnIgnoreAllApplyBtnClick(GameObject obj) {
        // Collects the uid of every listed applicant and sends them in a single ignore request.
        List<int> listAcountId = new List<int>();
        foreach (GuildApplyData data in m_ApplyList) {
            listAcountId.Add(data.uid);
        }
        Singleton<GuildMG>.Ins.IgnoreAllGuildApply(listAcountId);
    }

    private void OnPostOfferBtnClick(GameObject obj) {
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildPostOfferPanel);
    }
    #endregion

    //check box 的回调函数
    #region//check box func
    private void OnMemberActivate(bool isActivate) {
        if (!isActivate) {
            return;
        }

        ClearAllItemDragPanel();
        ClearData();
        InitialRightNode();

        M_LoadType = EGuildHallLoadType.LoadMember;
        MemberRightNode.SetActive(true);
        Singleton<GuildMG>.Ins.LoadGuildMemberListData(Singleton<DataCenter>.Ins.m_GuildData.guildId);
    }

    private void OnLogActivate(bool isActivate) {
        if (!isActivate) {
            return;
        }
        ClearAllItemDragPanel();
        ClearData();
        InitialRightNode();

        // Clears DataCenter's cached log list, then requests the first log page from offset 0.
        Singleton<DataCenter>.Ins.m_GuildData.clearTotalLogListData();
        M_LoadType = EGuildHallLoadType.LoadLog;
        LogRightNode.SetActive(true);
        Singleton<GuildMG>.Ins.LoadGuildLogListData(currentLoadLogListIndex, currentLoadLogListCount);
    }
    private void OnCheckActivate(bool isActivate) {
        if (!isActivate) {
            return;
        }
        ClearAllItemDragPanel();
        ClearData();
        InitialRightNode();

        M_LoadType = EGuildHallLoadType.LoadCheck;
        CheckRightNode.SetActive(true);
        Singleton<GuildMG>.Ins.LoadGuildApplyListData();
        // Opening the apply tab also turns off the apply red-point flag in DataCenter.
        Singleton<DataCenter>.Ins.m_GuildData.GuildRedPointNotify(GuildNotifyType.Apply, false);
    }

    private void OnRankActivate(bool isActivate) {
        if (!isActivate) {
            return;
        }
        ClearAllItemDragPanel();
        ClearData();
        InitialRightNode();

        M_LoadType = EGuildHallLoadType.LoadRank;
        RankRightNode.SetActive(true);
        // Requests the first rank page starting at offset 0; later pages come through
        // ScrollDragUpTop.
        Singleton<GuildMG>.Ins.LoadGuildListData(currentLoadGuildListIndex, currentLoadGuildListCount);
    }


    #endregion







}
