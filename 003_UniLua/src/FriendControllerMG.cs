/*
 * Sends friend requests to the main server and routes the replies back to callers and to
 * FriendData. Initialize builds the instance and subscribes its handlers to notification events.
 * Each request stores its callback in a slot, and the matching success event runs that callback
 * once and then clears the slot. A friend list reply replaces the friends and praise state kept in
 * DataCenter. A challenge is prepared by flagging FriendData and asking for the friend's team. The
 * team event then opens the team screen, whose confirm callback broadcasts the start of the friend
 * level.
 */
using System.Collections.Generic;
using Cmd;
using Net;
using UnityEngine;

/// <summary>
/// Friend requests to the server; a callback given with a request runs when its success is
/// broadcast by the reply's handler. The replies' friends and praise state go into FriendData.
/// </summary>
public class FriendControllerMG : IFriendController
{
    /// <summary>
    /// Each slot holds at most one waiting callback. A newer request of the same kind overwrites
    /// it, so only the latest caller hears of the success.
    /// </summary>
    private FriendAddSuccessCallBack m_AddCallBack;
    private FriendAddSuccessCallBack m_DelCallBack;
    private SearchFriendByNameCallBack m_SearchCallBack;
    private SearchFriendByNameCallBack m_RecommendCallBack;
    // The friend duel's level (LevelName_Friend).
    private const int c_FriendLevelId = 130021001;

    /// <summary>
    /// Must run before any request is made, because the lambdas capture Ins and only this
    /// instance's slots get filled by the events.
    /// </summary>
    public static FriendControllerMG Initialize()
    {
        FriendControllerMG Ins = new FriendControllerMG();
        NotificationMG n = Singleton<NotificationMG>.Ins;
        // The slot is passed by ref so Call can clear the field itself. Each stored callback
        // therefore fires for one success event at most.
        n.AddListener(AllEvent.Friend_Add_Success, () => Ins.Call(ref Ins.m_AddCallBack));
        n.AddListener(AllEvent.Friend_Del_Success, () => Ins.Call(ref Ins.m_DelCallBack));
        n.AddListener<SimpleRole_List>(AllEvent.Friend_Recieve_New_Friend, list => Ins.Call(ref Ins.m_SearchCallBack, list));
        n.AddListener<SimpleRole_List>(AllEvent.Friend_Recieve_Recommend_Friend, list => Ins.Call(ref Ins.m_RecommendCallBack, list));
        n.AddListener<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, Ins.OnFriendList);
        n.AddListener<int>(AllEvent.Friend_Praise_Success, Ins.OnPraised);
        // A taken reward only adds its index to FriendData, while a refreshed drop list replaces
        // the stored list whole.
        n.AddListener<int>(AllEvent.Friend_Get_Praised_Reward_Success, idx => Singleton<DataCenter>.Ins.m_FriendData.addReceivedAwardId(idx));
        n.AddListener<List<FriendPraiseDropInfo>>(AllEvent.Friend_Refresh_Praised_Reward_Success, list => Singleton<DataCenter>.Ins.m_FriendData.m_PraisedRewardList = list);
        n.AddListener<object>(AllEvent.Friend_Get_Challange_Team, Ins.OnChallangeTeam);
        return Ins;
    }

    /// <summary>
    /// The friend list's reply holds the friends and today's praise state: it replaces what the
    /// client kept.
    /// </summary>
    private void OnFriendList(RoleFriendInfo info)
    {
        FriendData data = Singleton<DataCenter>.Ins.m_FriendData;
        // Clearing first drops friends missing from the new reply. If a uid repeats, the indexer
        // keeps the last entry for it.
        data.m_FriendSimpleData.Clear();
        foreach (SimpleRole role in info.friend_list)
        {
            data.m_FriendSimpleData[role.uid] = role;
        }
        data.m_praiseCount = info.praise_count;
        data.m_BePraiseCount = info.bepraise_count;
        // The lists are new List instances filled from the reply, not the reply's own collections.
        data.m_PraisedFriends = new List<int>(info.praise_list);
        data.m_ReceivedAwardList = new List<int>(info.reward_list);
        data.m_PraisedRewardList = new List<FriendPraiseDropInfo>(info.drop_list);
        // Tells listeners the praise state changed so they can redraw.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Praise_Point_Item);
    }

    private void OnPraised(int uid)
    {
        // Records the praised friend so that friend isn't offered for praise again.
        Singleton<DataCenter>.Ins.m_FriendData.AddFriendToPraisedFriendsList(uid);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Praise_Point_Item);
    }

    private void Call(ref FriendAddSuccessCallBack callback)
    {
        // The slot is cleared before the call. If the callback starts another request of the same
        // kind, the new callback it stores survives instead of being wiped afterward.
        FriendAddSuccessCallBack call = callback;
        callback = null;
        if (call != null)
        {
            call();
        }
    }

    private void Call(ref SearchFriendByNameCallBack callback, SimpleRole_List list)
    {
        SearchFriendByNameCallBack call = callback;
        callback = null;
        if (call != null)
        {
            call(list);
        }
    }

    /// <summary>
    /// Wraps a uid in the request that add, delete and team requests send.
    /// </summary>
    private static RoleUid_Request Uid(int uid)
    {
        RoleUid_Request request = new RoleUid_Request();
        request.uid = uid;
        return request;
    }

    public void AddNewFriend(int uid, FriendAddSuccessCallBack callback)
    {
        m_AddCallBack = callback;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ADD_FRIEND, Uid(uid));
    }

    public void AddNewFriend(SimpleRole friendInfor, FriendAddSuccessCallBack callback)
    {
        // Only the role's uid goes to the server.
        AddNewFriend(friendInfor.uid, callback);
    }

    /// <summary>
    /// The friend list is one of the loads the main menu waits for: its reply, whatever its code,
    /// counts as one system initialized.
    /// </summary>
    public void RefreshFriendList()
    {
        // Registers a handler for the load reply; the handler unregisters itself when the reply
        // comes.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_FRIEND, OnFriendListLoaded);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_FRIEND, null);
    }

    private void OnFriendListLoaded(object _EventData)
    {
        // Removing the handler first means later friend list replies don't count as another
        // initialized system.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_FRIEND, OnFriendListLoaded);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
    }

    public void SearchFriendByName(string name, SearchFriendByNameCallBack callback)
    {
        m_SearchCallBack = callback;
        // The typed name is sent as it is, without a wrapping request object.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_FIND_ROLE, name);
    }

    public void RecommendFriend(SearchFriendByNameCallBack callback)
    {
        m_RecommendCallBack = callback;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_SEEK_ROLE, null);
    }

    public void DeleteFriend(int uid, FriendAddSuccessCallBack callback)
    {
        m_DelCallBack = callback;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_DEL_FRIEND, Uid(uid));
    }

    public void PrepareFriendChallange(int challangeFriendId)
    {
        // The flag and battle type are set before the team request goes out.
        Singleton<DataCenter>.Ins.m_FriendData.IsFriendChallangePrepare = true;
        Singleton<DataCenter>.Ins.m_BattlePreparedType = BattlePrepareType.Friend;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, Uid(challangeFriendId));
    }

    /// <summary>
    /// The challenged friend's team is in: the friend is the opponent, and the team screen opens, whose start begins
    /// the duel's level.
    /// </summary>
    private void OnChallangeTeam(object _EventData)
    {
        PlayerData friend = RoleDataMG.GetPlayerForTeam(_EventData);
        // The opponent's display name comes from the loaded friend list, keyed by the team's
        // PlayerId.
        friend.PlayerName = Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData[friend.PlayerId].rolename;
        Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer = friend;
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.EditYuanzhengRolePanel, false);
        EditYuanzhengRoleQueue queue = panel.GetComponent<EditYuanzhengRoleQueue>();
        // The team screen gets the fixed friend duel level's info from LevelData.
        queue._levelInfo = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[c_FriendLevelId];
        // Confirming the team broadcasts the duel's start with the friend level's id.
        queue.mCallback = () => Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Friend_Challange_Start, c_FriendLevelId);
    }

    public void PraiseFriend(int uid)
    {
        // The uid is sent raw, unlike add and delete, which wrap it in RoleUid_Request.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ROLE_PRAISE, uid);
    }

    public void GetPraisedReward(int awardId)
    {
        RecvPraiseReward_Request request = new RecvPraiseReward_Request();
        // A successful take is recorded later by the Friend_Get_Praised_Reward_Success listener
        // set up in Initialize.
        request.reward_idx = awardId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_RECV_PRAISE_REWARD, request);
    }

    public void LoadFriendLog()
    {
        // Sends no payload and stores no callback.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_FRIEND_LOG, null);
    }

    public void RefreshBePraisedRewardList()
    {
        // Sends no payload and stores no callback.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_REFRESH_PRAISE_REWARD, null);
    }
}
