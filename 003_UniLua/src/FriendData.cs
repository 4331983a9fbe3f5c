/*
 * Keeps the friend system's client state: friend summaries and viewed details, praise counts and
 * lists, received rewards, and the challenge opponent. initialize() creates the four lookup
 * dictionaries, while the praise and reward lists are created on first use. Several methods reach
 * the lists through Singleton<DataCenter>.Ins.m_FriendData rather than this, so they act on the
 * shared instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendData
{
    //本人检索到的朋友的概况
    public Dictionary<int, Cmd.SimpleRole> m_FriendSimpleData;

    //本人查看好友后，好友详细信息
    public Dictionary<string, RoleData> m_FriendDetailedInfor;

    //本人查看好友后，好友上阵英雄列表
    public Dictionary<int, List<int>> m_FriendTeamList;

    //本人查看好友后，好友上阵英雄装备信息
    public Dictionary<int, Cmd.ItemList_Response> m_TeamMemberEquipInfor;

    //好友被赞次数
    public int m_praiseCount;

	// 被赞
	public int m_BePraiseCount;

    //被赞过的好友列表
    public List<int> m_PraisedFriends;

    //已经领取过再好友赞过领取的邮件奖励列表
    public List<int> m_ReceivedAwardList;

    //好友挑战冷却，服务器传过来的数据
    public float m_ChallangeCD;


    // 被赞的奖励列表
    public List<Cmd.FriendPraiseDropInfo> m_PraisedRewardList;

    public int myFightCapacity;

    //保存FriendChangeWindow发送出去的挑战对象，用来进入战斗界面后更新挑战用的PlayerData
    public PlayerData m_ChallengePlayer;
	public Cmd.HeroIdxList_Request mHeroIdxList_Request;//发送给服务器请求挑战信息用

	public bool IsInFriend;
	public bool IsFriendChallangePrepare;//it's modal value , need to be set back to false after entering battleScene


    public void initialize()
    {
        m_FriendSimpleData = new Dictionary<int, Cmd.SimpleRole>();
        m_FriendDetailedInfor = new Dictionary<string, RoleData>();
        m_TeamMemberEquipInfor = new Dictionary<int, Cmd.ItemList_Response>();

        m_FriendTeamList = new Dictionary<int, List<int>>();
    }

    /// <summary>
    /// Keyed by uid; needs initialize() to have created m_FriendSimpleData.
    /// </summary>
    public bool isMyFriend(int uid)
    {
        return m_FriendSimpleData.ContainsKey(uid);
    }

    /// <summary>
    /// A uid is stored at most once, but m_praiseCount rises on every call, so praising the same
    /// friend twice uses two praises.
    /// </summary>
    public void AddFriendToPraisedFriendsList(int uid)
    {
        if (Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends == null)
        {
            Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends = new List<int>();
        }

        if (!Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends.Contains(uid))
        {
            Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends.Add(uid);
        }

        m_praiseCount++;
    }

    public bool isFriendHasBePraised(int uid)
    {
        return Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends.Contains(uid);
    }

    public bool isAwardHasBeReceived(int awardId)
    {
        return Singleton<DataCenter>.Ins.m_FriendData.m_ReceivedAwardList.Contains(awardId);
    }

    public void addReceivedAwardId(int awardId)
    {
        if (m_ReceivedAwardList == null)
        {
            m_ReceivedAwardList = new List<int>();
        }

        m_ReceivedAwardList.Add(awardId);
    }

    //好友被赞剩余次数
    public int LeftPraiseTimes()
    {

        // Looks up the VIP row keyed 320000000 plus the VIP level, e.g. level 3 gives 320000003;
        // with FriendPraiseNum 10 and 4 praises used the result is 6, and it turns negative once
        // m_praiseCount exceeds the limit.
        int times = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(Mathf.FloorToInt(320000000) + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel).FriendPraiseNum;
        int leftTimes = (times - m_praiseCount);

        return leftTimes;
    }

    /// <summary>
    /// A cooldown of zero or less starts nothing.
    /// </summary>
    public void startFriendChallangeCD()
    {
        if (m_ChallangeCD > 0)
        {
            FriendCD.Ins.startCD(m_ChallangeCD);
        }
    }
}
