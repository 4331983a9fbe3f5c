using System.Collections.Generic;
using Cmd;
using Net;
using UnityEngine;

/// <summary>
/// The friends from the server's friend list, each an item with its chat, praise, energy,
/// challenge and delete buttons; the praise rewards the praises received unlock; the energy
/// friends sent. It opens the add, report and rule screens. Every list reply rebuilds the items.
/// </summary>
public class FriendPanelLogic : MonoBehaviour
{
    public GameObject BackBtn;
    public GameObject AddBtn;
    public GameObject ReportBtn;
    public GameObject RuleBtn;
    public UIGrid FriendGrid;
    public UILabel FriendNumLabel;
    // Praises the player can still give today.
    public UILabel PraiseNumLabel;
    // Praises received, which the praise rewards need.
    public UILabel BePraiseNumLabel;
    public UIGrid RewardGrid;
    public GameObject RefreshRewardBtn;
    // Energy gifts the friends sent, and the button that collects them.
    public UILabel EnergyNumLabel;
    public UIButton GetEnergyBtn;

    private List<GetRewardItemLogic> m_RewardItems = new List<GetRewardItemLogic>();

    void Start()
    {
        Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = true;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(AddBtn).onClick = go => UiFactory.Ins.ShowModalUI(UiPrefabName.FriendAddPanel, false);
        UIEventListener.Get(ReportBtn).onClick = go => UiFactory.Ins.ShowModalUI(UiPrefabName.FriendReportPanel, false);
        UIEventListener.Get(RuleBtn).onClick = go => UiFactory.Ins.ShowModalUI(UiPrefabName.FriendRulePanel, false);
        UIEventListener.Get(RefreshRewardBtn).onClick = go => Singleton<GlobalMG>.Ins.m_FriendController.RefreshBePraisedRewardList();
        UIEventListener.Get(GetEnergyBtn.gameObject).onClick = go => BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_AWARD_FRIENDSENERGY, null);

        NotificationMG n = Singleton<NotificationMG>.Ins;
        n.AddListener<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, OnFriendList);
        n.AddListener(AllEvent.Friend_Add_Success, RequestFriendList);
        n.AddListener<int>(AllEvent.Friend_Praise_Success, OnPraiseChanged);
        n.AddListener<int>(AllEvent.Friend_Get_Praised_Reward_Success, OnPraiseChanged);
        n.AddListener<List<FriendPraiseDropInfo>>(AllEvent.Friend_Refresh_Praised_Reward_Success, OnPraiseChanged);
        n.AddListener<bool, FriendEnergy_Response>(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, OnEnergySent);
        n.AddListener<FriendEnergyData>(AllEvent.Friend_Recieve_Friend_Get_Energy_data, OnEnergyData);
        n.AddListener(AllEvent.Friend_Recieve_Get_Energy_Gift_Success, OnEnergyAwarded);

        // A reward item a row of the praise reward table, in its order.
        GameObject rewardPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/FriendPanel/GetRewardItem");
        List<int> ids = new List<int>(Singleton<ConfigMG>.Ins.m_FriendPraiseTable.GetConfig().Keys);
        ids.Sort();
        foreach (int id in ids)
        {
            GameObject go = NGUITools.AddChild(RewardGrid.gameObject, rewardPrefab);
            go.name = id.ToString();
            GetRewardItemLogic item = go.GetComponent<GetRewardItemLogic>();
            item.setFriendItemData(Singleton<ConfigMG>.Ins.m_FriendPraiseTable.GetConfigByKey(id));
            m_RewardItems.Add(item);
        }
        RewardGrid.Reposition();

        OnEnergyAwarded();
        RequestFriendList();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_FRIENDSENERGY, null);
    }

    void OnDestroy()
    {
        Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = false;
        NotificationMG n = Singleton<NotificationMG>.Ins;
        n.RemoveListener<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, OnFriendList);
        n.RemoveListener(AllEvent.Friend_Add_Success, RequestFriendList);
        n.RemoveListener<int>(AllEvent.Friend_Praise_Success, OnPraiseChanged);
        n.RemoveListener<int>(AllEvent.Friend_Get_Praised_Reward_Success, OnPraiseChanged);
        n.RemoveListener<List<FriendPraiseDropInfo>>(AllEvent.Friend_Refresh_Praised_Reward_Success, OnPraiseChanged);
        n.RemoveListener<bool, FriendEnergy_Response>(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, OnEnergySent);
        n.RemoveListener<FriendEnergyData>(AllEvent.Friend_Recieve_Friend_Get_Energy_data, OnEnergyData);
        n.RemoveListener(AllEvent.Friend_Recieve_Get_Energy_Gift_Success, OnEnergyAwarded);
    }

    private void OnBackBtnClick(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    private void RequestFriendList()
    {
        Singleton<GlobalMG>.Ins.m_FriendController.RefreshFriendList();
    }

    /// <summary>
    /// FriendData already holds the reply (its controller hears it first): an item a friend,
    /// named after the friend's uid.
    /// </summary>
    private void OnFriendList(RoleFriendInfo info)
    {
        foreach (Transform t in FriendGrid.GetComponentsInChildren<Transform>(true))
        {
            if (t.parent == FriendGrid.transform)
            {
                t.gameObject.SetActive(false);
                Destroy(t.gameObject);
            }
        }
        GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/FriendPanel/FriendItem");
        foreach (SimpleRole role in Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Values)
        {
            GameObject go = NGUITools.AddChild(FriendGrid.gameObject, prefab);
            go.name = role.uid.ToString();
            FriendItemUILogic item = go.GetComponent<FriendItemUILogic>();
            item.SetData(role);
            item.ShowFriendDelBtn(true);
            item.onSendEnergyDelegate = OnSendEnergy;
            item.onFriendListUpdateDelegate = RequestFriendList;
        }
        FriendGrid.Reposition();
        RefreshStates();
    }

    /// <summary>
    /// A friend is praised once a day while praises are left; energy goes to a friend once a day.
    /// </summary>
    private void RefreshStates()
    {
        FriendData data = Singleton<DataCenter>.Ins.m_FriendData;
        foreach (FriendItemUILogic item in FriendGrid.GetComponentsInChildren<FriendItemUILogic>())
        {
            item.setPraiseBtnState(!data.isFriendHasBePraised(item.RoleInfor.uid) && data.LeftPraiseTimes() > 0);
            item.SetSendEnrgyBtnEnable(!IsToday(item.RoleInfor.getenergyts));
        }
        FriendNumLabel.text = data.m_FriendSimpleData.Count.ToString();
        PraiseNumLabel.text = data.LeftPraiseTimes().ToString();
        BePraiseNumLabel.text = data.m_BePraiseCount.ToString();
        RefreshRewards();
    }

    private static bool IsToday(int serverTime)
    {
        return UnityUtility.ConvertIntDateTime(serverTime).Date == UnityUtility.ConvertIntDateTime(Singleton<GlobalMG>.Ins.m_TimeMG.getCurrentTime()).Date;
    }

    /// <summary>
    /// A praise given, a reward taken or the rewards drawn again: FriendData already holds it.
    /// </summary>
    private void OnPraiseChanged<T>(T changed)
    {
        RefreshStates();
    }

    /// <summary>
    /// A reward shows the item the server drew for it; it can be taken once the praises received
    /// reach its need (its VIP need is checked on the tap).
    /// </summary>
    private void RefreshRewards()
    {
        FriendData data = Singleton<DataCenter>.Ins.m_FriendData;
        foreach (GetRewardItemLogic item in m_RewardItems)
        {
            FriendPraiseConfig config = item.GetCurrentFriendPraiseConfig();
            FriendPraiseDropInfo drop = data.m_PraisedRewardList.Find(d => d.idx == config.ID);
            if (drop != null)
            {
                item.setIconState(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(drop.itemid), drop.itemnum);
            }
            if (data.isAwardHasBeReceived(config.ID))
            {
                item.setReceivedState(RewardState.HasReceive);
            }
            else
            {
                item.setReceivedState(config.NeedNum <= data.m_BePraiseCount ? RewardState.CanReceive : RewardState.CannotReceive);
            }
        }
    }

    private void OnSendEnergy(int friendUid)
    {
        FriendEnergy_Request request = new FriendEnergy_Request();
        request.uid = friendUid;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GET_FRIENDSENERGY, request);
    }

    /// <summary>
    /// Sent, or the friend's energy is full: either way no more goes to that friend today.
    /// </summary>
    private void OnEnergySent(bool isSent, FriendEnergy_Response resp)
    {
        SimpleRole role;
        if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.TryGetValue(resp.uid, out role))
        {
            role.getenergyts = resp.updatetime;
        }
        RefreshStates();
    }

    private void OnEnergyData(FriendEnergyData data)
    {
        EnergyNumLabel.text = data.list.Count.ToString();
        GetEnergyBtn.isEnabled = data.list.Count > 0;
    }

    private void OnEnergyAwarded()
    {
        OnEnergyData(new FriendEnergyData());
    }
}
