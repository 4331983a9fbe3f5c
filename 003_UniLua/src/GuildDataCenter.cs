/*
 * Holds the local player's guild state: membership, own guild details, member and applicant lists,
 * browsed guild and log pages, permissions, donation counts, claimed rewards and red-point flags.
 * Server responses come in through the set methods, which store the data and then broadcast an
 * AllEvent through NotificationMG so views can refresh. When guildId is non-zero, setMyGuildData
 * also builds permissions from the player's post and asks GuildMG to load the guild detail and
 * member list. Several readers dereference myGuildInfo, guildRedPointShowTypeList or the first
 * detail entry without null checks, so Init and the detail load must come first. addExpByDonate
 * applies donations locally by walking level tables in ConfigMG, and the red-point checks both
 * read and write the shared flag list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cmd;
/// <summary>
/// 公会数据中心
/// </summary>
public class GuildDataCenter
{
    /// <summary>
    /// Zero means the player has no guild; isInGuild and both red-point checks rely on this.
    /// </summary>
    public int guildId;//我自己公会的id
    public RoleGuild_Response myGuildInfo;//我自己身上公会数据
    /// <summary>
    /// Kept as a list, but only element 0 is read, through getMyGuildDetailInfo, as the player's
    /// own guild.
    /// </summary>
    public List<Guild_Response> myGuildDetailInfo;//我自己公会的详情
    /// <summary>
    /// Grows page by page through setTotalGuildListData; set to null by clearTotalGuildListData so
    /// the next page replaces it instead of merging.
    /// </summary>
    public List<Guild_Response> totalGuildInfo;//整体的公会信息列表
    /// <summary>
    /// Like totalGuildInfo, grows by appending pages until clearTotalLogListData sets it to null.
    /// </summary>
    public List<GuildLog_Response> totalLogInfo;//整体的公会日志列表

    public List<GuildMemberData> guildMemberList;//公会成员数据
    public List<GuildApplyData> guildApplyList;//公会申请列表
    /// <summary>
    /// Rebuilt from the permission table by UpdateMyGuildPower each time setMyGuildData finds a
    /// guild; IfHasPowerByPowerType only reads it.
    /// </summary>
    public List<EGuildPowerType> myGuildPower;//玩家自己权限列表

    public int helperFightCapacity;

    public PlayerData m_HelperData;//助战玩家数据

    public HeroIdxList_Request mHeroIdxList_Request;
    public SimpleRoleInfo m_SimpleRoleInfo;//选中的查看玩家数据
    public bool isInGuildBoss; //是否在公会boss中
    public bool InGuild;

    public int myDamage;//自己的当前的伤害
    /// <summary>
    /// Keyed by a string identifier of each ally, with their current damage as the value.
    /// </summary>
    public Dictionary<string, int> otherPlayerDamage;//其他盟友的当前的伤害

    /// <summary>
    /// Holds each GuildNotifyType at most once, because GuildRedPointNotify checks Contains before
    /// adding; a non-empty list lights the outer guild red point.
    /// </summary>
    public List<GuildNotifyType> guildRedPointShowTypeList;//是否显示红点列表

    #region 数据初始化

    //数据初始
    public void Init()
    {
        //玩家公会数据
        myGuildInfo = new RoleGuild_Response();
        //自己的公会详情
        myGuildDetailInfo = new List<Guild_Response>();
        //所以公会数据
        totalGuildInfo = new List<Guild_Response>();
        // Starts as an empty list rather than null, so the first log page after Init is appended
        // to it.
        totalLogInfo = new List<GuildLog_Response>();
        //工会成员数据
        guildMemberList = new List<GuildMemberData>();
        //公会申请数据
        guildApplyList = new List<GuildApplyData>();
        //玩家的工会权限数据
        myGuildPower = new List<EGuildPowerType>();
        // Creates the red-point list that GuildRedPointNotify, ResetGuildRedShow and the
        // IsGuild...RedShow methods use without null checks, so Init must run before any of them.
        otherPlayerDamage = new Dictionary<string, int>();
        guildRedPointShowTypeList = new List<GuildNotifyType>();
    }

    #endregion

    #region 使用数据中心方法

    /// <summary>
    /// 设置我自己的公会数据
    /// </summary>
    /// <param name="response"></param>
    public void setMyGuildData(RoleGuild_Response response)
    {
        // The response replaces the whole record, including apply_list, donated_list and the
        // reward-claim lists that the other methods change in place.
        myGuildInfo = response;
        // guildId must be assigned before the isInGuild check below, because that check reads it.
        guildId = myGuildInfo.guildidx;
        // With a guild, the success broadcast for this load is left to the later detail and member
        // loads; without one it is sent at once.
        if (isInGuild())
        {
            // Fills myGuildPower from the permission row for this post before the detail and
            // member requests go out.
            UpdateMyGuildPower(myGuildInfo.guildpost);

            //读取工会公会信息及成员信息
            Singleton<GuildMG>.Ins.LoadGuildListData(guildId, 1);
            // Its response comes back through setMyGuildMemberListData, which moves the player's
            // own entry to the top of the list.
            Singleton<GuildMG>.Ins.LoadGuildMemberListData(guildId);
        }
        else
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Role_Guild_Success);
        }
    }

    /// <summary>
    /// 设置我自己的公会申请列表
    /// </summary>
    /// <param name="response"></param>
    public void setMyGuildApplyList(GuildApplyList response)
    {
        // Appends every entry without checking for duplicates, so sending the same list twice
        // doubles the entries in apply_list.
        foreach (Cmd.GuildApplyData guildApplyData in response.list)
        {
            myGuildInfo.apply_list.Add(guildApplyData);
        }
    }

    /// <summary>
    /// 移除我自己的公会申请
    /// </summary>
    /// <param name="guildId"></param>
    public void delMyGuildApplyList(int guildId)
    {
        // Removes the applications that point at the given guildidx from the player's own outgoing
        // application list.
        for (int i = 0; i < myGuildInfo.apply_list.Count; i++)
        {
            if (myGuildInfo.apply_list[i].guildidx == guildId)
            {
                myGuildInfo.apply_list.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// 设置我自己公会详情信息
    /// </summary>
    /// <param name="response"></param>
    public void setMyGuildDetailData(GuildList response)
    {
        // The detail must be stored before the red-point checks below, because both read
        // getMyGuildDetailInfo.
        myGuildDetailInfo = response.list;

        //判断红点显示
        IsGuildContributionRewardRedShow();
        // Called for its side effect: the check adds the BossDamageReward red point when an
        // unclaimed damage tier has been reached.
        IsGuildBossDamageRewardRedShow();

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_My_Guild_Detail_Info_Success, myGuildDetailInfo);
    }

    /// <summary>
    /// 设置我自己公会成员列表数据
    /// </summary>
    /// <param name="response"></param>
    public void setMyGuildMemberListData(GuildMemberList response)
    {
        guildMemberList = response.list;

        // If no member matches the player's uid, this freshly constructed GuildMemberData is the
        // one inserted at index 0.
        GuildMemberData selfData = new GuildMemberData();//玩家自己的角色

        for (int i = 0; i < guildMemberList.Count; i++)
        {
            // Compares against the player id held by DataCenter to take the player's own entry out
            // of the list.
            if (guildMemberList[i].uid == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
            {
                selfData = guildMemberList[i];
                guildMemberList.RemoveAt(i);
            }
        }
        // Sorts the other members by GuildMemberCompare, highest post first and then highest
        // contribution.
        guildMemberList.Sort(GuildMemberCompare);

        // Puts the player's own entry back at the head, so index 0 is the player whatever their
        // rank.
        guildMemberList.Insert(0, selfData);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Guild_Member_List_Success, guildMemberList);
    }

    /// <summary>
    /// 设置查看公会申请列表
    /// </summary>
    /// <param name="response"></param>
    public void setMyGuildApplyListData(GuildApplyList response)
    {
        // A null response is ignored, which leaves the previous applicant list and sends no event.
        if (response == null)
            return;
        // Replaces the list with the response's list object, so later removals by
        // DelMyGuildApplyDataById change that same list.
        guildApplyList = response.list;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Guild_Check_Success, guildApplyList);
    }

    /// <summary>
    /// 根据Id移除已完成的申请
    /// </summary>
    /// <param name="uid"></param>
    public void DelMyGuildApplyDataById(int uid, int deal, bool success=true)
    {
        // Returns without broadcasting when the list was never loaded, so neither event is raised
        // in that case.
        if (null == guildApplyList)
        {
            return;
        }
        for (int i = 0; i < guildApplyList.Count; i++)
        {
            // Removes the applicant whose uid matches the one just approved or rejected.
            if (guildApplyList[i].uid.Equals(uid))
            {
                guildApplyList.RemoveAt(i);
            }
        }

        // deal is passed unchanged to the listeners; success only decides whether
        // Check_Guild_Success or Check_Guild_Wrong is sent.
        if (success)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Check_Guild_Success, deal);
        }
        else 
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Check_Guild_Wrong, deal);
        }
 
    }

    /// <summary>
    /// 退出公会清楚数据
    /// </summary>
    public void resetMyGuildData()
    {
        // Clearing guildId makes isInGuild false, which also turns off the contribution and boss
        // red-point checks.
        Singleton<DataCenter>.Ins.m_GuildData.guildId = 0;
        // Works through DataCenter's m_GuildData and clears only guildId and apply_list; the
        // detail, member and power lists keep their old contents.
        Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.apply_list.Clear();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Exit_Guild_Success);
    }

    /// <summary>
    /// 设置公会列表信息
    /// </summary>
    /// <param name="response"></param>
    public void setTotalGuildListData(GuildList response)
    {
        // A null list, left by clearTotalGuildListData, means a fresh browse: the response list is
        // adopted as it is.
        if (totalGuildInfo == null)
        {
            totalGuildInfo = response.list;
        }
        else
        {
            // Otherwise merges the page, skipping any guild whose guildidx is already stored, so
            // overlapping pages add no duplicates.
            foreach (Guild_Response guildInfo in response.list)
            {
                if (!IfExistInTotalGuildInfo(guildInfo))
                {
                    totalGuildInfo.Add(guildInfo);
                }
            }
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Guild_Success, totalGuildInfo);
    }

    /// <summary>
    /// 设置公会日志信息
    /// </summary>
    /// <param name="response"></param>
    public void setTotalLogListData(GuildLogList response)
    {
        // Same paging pattern as the guild list, but log entries are appended without any
        // duplicate check.
        if (totalLogInfo == null)
        {
            totalLogInfo = response.list;
        }
        else
        {
            foreach (GuildLog_Response guildInfo in response.list)
            {
                totalLogInfo.Add(guildInfo);
            }
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Log_Success, totalLogInfo);
    }

    /// <summary>
    /// 获得工会成员职位信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int getMemberPostById(int id)
    {
        // Returns Fighting_Member when the list is null or empty, or when no member has this uid.
        if (null != guildMemberList && guildMemberList.Count > 0)
        {
            foreach (GuildMemberData guildMemberData in guildMemberList)
            {
                if (guildMemberData.uid.Equals(id))
                    return guildMemberData.guildpost;
            }
            return (int)GuildPosition.Fighting_Member;
        }
        return (int)GuildPosition.Fighting_Member;
    }

    /// <summary>
    /// 清理掉自己的所有公会的记录
    /// </summary>
    public void clearTotalGuildListData()
    {
        // Setting null instead of clearing makes the next setTotalGuildListData adopt the incoming
        // page directly.
        totalGuildInfo = null;
    }

    /// <summary>
    /// 清理掉自己的所有工会的日志
    /// </summary>
    public void clearTotalLogListData()
    {
        totalLogInfo = null;
    }

    /// <summary>
    /// 我自己是否具有公会
    /// </summary>
    /// <returns></returns>
    public bool isInGuild()
    {
        // Any non-zero guildId, including a negative one, counts as being in a guild.
        return guildId == 0 ? false : true;
    }

    /// <summary>
    /// 是否在我的公会里
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public bool isInMyGuild(int playerId)
    {
        // Checks only the loaded member list, so it returns false until setMyGuildMemberListData
        // has run.
        if (null != guildMemberList && guildMemberList.Count > 0)
        {
            foreach (GuildMemberData guildMemberData in guildMemberList)
            {
                if (guildMemberData.uid.Equals(playerId))
                    return true;//是我公会的成员
            }
            return false;//不是我公会的成员
        }
        return false;//不在任何公会
    }

    /// <summary>
    /// 是否已申请该公会
    /// </summary>
    /// <param name="guildInfo"></param>
    /// <returns></returns>
    public bool ifHasApplyGuild(int id)
    {

        // Scans the player's outgoing applications, which setMyGuildApplyList adds to and
        // delMyGuildApplyList removes from.
        foreach (GuildApplyData info in myGuildInfo.apply_list)
        {
            if (info.guildidx == id)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 获取公会币数量
    /// </summary>
    public int guildCurrencyNum()
    {
        // Reads the player's GUILD_ITEM currency balance through the play data controller; it is
        // not stored here.
        return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GUILD_ITEM);
    }

    /// <summary>
    /// 获取个人贡献值
    /// </summary>
    public int guildContribution()
    {
        if (null == myGuildInfo)
        {
            return 0;
        }
        else
        {
            // Spendable contribution is the earned total minus what has been consumed, e.g.
            // contribution 500 and consumecb 120 give 380.
            return myGuildInfo.contribution - myGuildInfo.consumecb;
        }
    }

    /// <summary>
    /// 获得根据捐献物品获得的捐献次数
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int getDonateCountById(int id)
    {
        // Returns the count recorded for this donation item id, or 0 if it has never been donated;
        // addExpByDonate keeps these counters.
        foreach (DonateCounter count in myGuildInfo.donated_list)
        {
            if (id == count.tid)
                return count.count;
        }
        return 0;
    }

    /// <summary>
    /// 获得自己公会的详细信息
    /// </summary>
    /// <returns></returns>
    public Guild_Response getMyGuildDetailInfo()
    {
        // Null covers both the not-loaded and the empty-list case, and callers such as
        // setMyGuildNotice and addExpByDonate dereference the result directly.
        if (null == myGuildDetailInfo || myGuildDetailInfo.Count == 0)
        {
            return null;
        }
        else
        {
            return myGuildDetailInfo[0];
        }
    }

    /// <summary>
    /// 根据职位获得职位名称
    /// </summary>
    /// <param name="post"></param>
    /// <returns></returns>
    public string getPositionNameByPost(int post)
    {
        // A post matching no case returns string.Empty.
        string positionName = string.Empty;
        switch (post)
        {
            case (int)GuildPosition.Fighting_Member:
                positionName = Localization.instance.Get("Guild_Member_110");
                break;
            case (int)GuildPosition.Normal_Member:
                positionName = Localization.instance.Get("");
                break;
            case (int)GuildPosition.Vice_Leader:
                positionName = Localization.instance.Get("Guild_Member_109");
                break;
            case (int)GuildPosition.Leader:
                positionName = Localization.instance.Get("Guild_Member_108");
                break;
            default:
                break;
        }

        return positionName;
    }

    /// <summary>
    /// 根据等级获取人数上限
    /// </summary>
    /// <param name="lv"></param>
    /// <returns></returns>
    public int getMaxMemberLimitByLv(int lv)
    {
        // Guild level rows are keyed by adding the level to a fixed base, e.g. lv 5 looks up
        // 380000000 + 5 = 380000005; a missing row gives 0.
        UnionMainConfig unionMainTableConfig = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + lv);
        if (null == unionMainTableConfig)
        {
            return 0;
        }
        else
        {
            return unionMainTableConfig.FuntionNum;
        }
    }

    /// <summary>
    /// 设置公会公告
    /// </summary>
    /// <param name="notice"></param>
    public void setMyGuildNotice(string notice)
    {
        // Requires the own-guild detail to be loaded, because getMyGuildDetailInfo returns null
        // otherwise.
        getMyGuildDetailInfo().notice = notice;
    }

    /// <summary>
    /// 通过捐赠增加的贡献及升级等
    /// </summary>
    /// <param name="pid"></param>
    /// <param name="mum"></param>
    public void addExpByDonate(int pid, ItemData_Response awardItem)
    {
        //根据捐赠的table_Id获得表中信息
        UnionStaffConfig unionStaffTableConfig = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfigByKey(pid);

        int contributionValue = 0;
        // Type 1 rows add shop experience and every other type adds boss experience; both branches
        // share the same contribution steps.
        if (unionStaffTableConfig.Type == 1)
        {
            int expNum = 0;
            // Shop level rows use a base of 380001000, and this row is read once at the starting
            // shop level and used as the threshold for the whole loop below.
            UnionMainConfig unionTableConfig = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(getMyGuildDetailInfo().shoplv + 380001000);//商会等级经验信息
            // contributionValue is reset to 0 if the player has already reached the cap, so the
            // message choice later knows no contribution was granted.
            contributionValue = unionStaffTableConfig.AddContribution;
            expNum = unionStaffTableConfig.AddShopExp;
            //工会增加联盟贡献
            if (myGuildInfo.contribution < Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionContributionPeak").Value)
            {
                // Contribution is only granted while the player's current value is below the
                // UnionContributionPeak setting; one donation may take it past the peak.
                myGuildInfo.contribution += contributionValue;
                myGuildInfo.total_contribution += contributionValue;
                getMyGuildDetailInfo().daily_contribution += contributionValue;

                //给工会增加经验
                UnionMainConfig unionTableConfigGuild = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + getMyGuildDetailInfo().guildlv);//工会等级经验信息
                // Guild experience rises by the same amount as contribution, not by a separate exp
                // value.
                getMyGuildDetailInfo().guildexp += contributionValue;
                // Levels up while exp covers the threshold read at the starting level, e.g. exp 90
                // + 30 = 120 against 100 gives one level and leaves 20.
                while (getMyGuildDetailInfo().guildexp >= unionTableConfigGuild.UnionExp)
                {
                    // Only the max-level test re-reads the row for the current level; an UnionExp
                    // of -1 marks the last level.
                    UnionMainConfig unionConfig = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + getMyGuildDetailInfo().guildlv);//工会等级经验信息
                    //已经满级了
                    if (unionConfig.UnionExp == -1)
                    {
                        // At max level the exp is held at the threshold and the loop stops, so the
                        // excess is dropped.
                        getMyGuildDetailInfo().guildexp = unionTableConfigGuild.UnionExp;
                        break;
                    }
                    else
                    {
                        getMyGuildDetailInfo().guildlv++;
                        getMyGuildDetailInfo().guildexp -= unionTableConfigGuild.UnionExp;
                    }
                }
            }
            else
            {
                // Shows the cap-reached alert; the shop experience below is still added.
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal
                    , MsgAlertType.kMsgSecondAlert, new CombatEventData(210100143), null, null);
                contributionValue = 0;
            }

            //增加商会经验
            getMyGuildDetailInfo().shopexp += unionStaffTableConfig.AddShopExp;

            // Shop experience levels up the same way, except that the shop level is also kept from
            // going past the guild level.
            while (getMyGuildDetailInfo().shopexp >= unionTableConfig.UnionExp)
            {
                // A row with UnionExp -1 is the top shop level: exp is clamped and expNum set to
                // 0, so the message reports no experience gained.
                if (Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(getMyGuildDetailInfo().shoplv + 380001000).UnionExp == -1)
                {
                    getMyGuildDetailInfo().shopexp = unionTableConfig.UnionExp;
                    expNum = 0;
                    break;
                }
                else
                {
                    // Once the shop level has caught up with the guild level, exp is clamped at
                    // the threshold and no further shop level is gained.
                    if (getMyGuildDetailInfo().shoplv >= getMyGuildDetailInfo().guildlv)
                    {
                        expNum = unionTableConfig.UnionExp - getMyGuildDetailInfo().shopexp;//计算实际获得的经验
                        getMyGuildDetailInfo().shopexp = unionTableConfig.UnionExp;
                        break;
                    }
                    getMyGuildDetailInfo().shoplv++;
                    getMyGuildDetailInfo().shopexp -= unionTableConfig.UnionExp;
                }
            }

            // Four cases pick the message: contribution and exp, contribution only, exp only, or
            // neither; each reports awardItem.itemnum.
            if (contributionValue > 0)
            {
                if (expNum > 0)
                {
                    // The format gets the contribution, the localized name of the shop track, the
                    // exp and the item count.
                    string msg = string.Format(Localization.instance.Get("message_error_00140"), contributionValue, Localization.instance.Get("Guild_Main_102"), expNum, awardItem.itemnum);//获得贡献值contributionValue，共获得expNum经验     
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100144, msg, false, false), null, null);
                }
                else
                {
                    string msg = string.Format(Localization.instance.Get("message_error_00142"), contributionValue, awardItem.itemnum);//获得贡献值contributionValue
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100146, msg, false, false), null, null);
                }
            }
            else
            {
                if (expNum > 0)
                {
                    string msg = string.Format(Localization.instance.Get("message_error_00141"), Localization.instance.Get("Guild_Main_102"), expNum, awardItem.itemnum);//获得expNum经验     
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100145, msg, false, false), null, null);
                }
                else
                {
                    // The neither case reuses the same combat event id as the exp-only case, with
                    // a message that carries only the item count.
                    string msg = string.Format(Localization.instance.Get("message_error_00143"), awardItem.itemnum);
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100145, msg, false, false), null, null);
                }
            }
        }
        else
        {
            int expNum = 0;
            // Boss level rows use a base of 380002000; this mirrors the shop branch with bossexp
            // and bosslv in place of shopexp and shoplv.
            UnionMainConfig unionTableConfig = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(getMyGuildDetailInfo().bosslv + 380002000);//boss等级经验信息
            contributionValue = unionStaffTableConfig.AddContribution;
            expNum = unionStaffTableConfig.AddBossExp;
            //工会增加联盟贡献
            if (myGuildInfo.contribution < Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionContributionPeak").Value)
            {
                myGuildInfo.contribution += contributionValue;
                myGuildInfo.total_contribution += contributionValue;
                getMyGuildDetailInfo().daily_contribution += contributionValue;

                //给工会增加经验
                UnionMainConfig unionTableConfigGuild = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + getMyGuildDetailInfo().guildlv);//工会等级经验信息
                // As in the shop branch, guild experience rises by the contribution amount,
                // against the threshold read at the starting guild level.
                getMyGuildDetailInfo().guildexp += contributionValue;
                while (getMyGuildDetailInfo().guildexp >= unionTableConfigGuild.UnionExp)
                {
                    UnionMainConfig unionConfig = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + getMyGuildDetailInfo().guildlv);//工会等级经验信息
                    //已经满级了
                    if (unionConfig.UnionExp == -1)
                    {
                        getMyGuildDetailInfo().guildexp = unionTableConfigGuild.UnionExp;
                        break;
                    }
                    else
                    {
                        getMyGuildDetailInfo().guildlv++;
                        getMyGuildDetailInfo().guildexp -= unionTableConfigGuild.UnionExp;
                    }
                }
            }
            else
            {
                // Cap reached: no contribution is granted, but boss experience is still added
                // below.
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal
                    , MsgAlertType.kMsgSecondAlert, new CombatEventData(210100143), null, null);
                contributionValue = 0;
            }

            //增加boss经验
            getMyGuildDetailInfo().bossexp += unionStaffTableConfig.AddBossExp;

            // Boss level is limited by both the top-level row (UnionExp -1) and the current guild
            // level, as in the shop branch.
            while (getMyGuildDetailInfo().bossexp >= unionTableConfig.UnionExp)
            {
                if (Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey((getMyGuildDetailInfo().bosslv + 380002000)).UnionExp == -1)
                {
                    getMyGuildDetailInfo().bossexp = unionTableConfig.UnionExp;
                    expNum = 0;
                    break;
                }
                else
                {
                    if (getMyGuildDetailInfo().bosslv >= getMyGuildDetailInfo().guildlv)
                    {
                        expNum = unionTableConfig.UnionExp - getMyGuildDetailInfo().bossexp;//计算实际获得的经验
                        getMyGuildDetailInfo().bossexp = unionTableConfig.UnionExp;
                        break;
                    }
                    getMyGuildDetailInfo().bosslv++;
                    getMyGuildDetailInfo().bossexp -= unionTableConfig.UnionExp;
                }
            }

            if (contributionValue > 0)
            {
                if (expNum > 0)
                {
                    // Same message logic as the shop branch, but names the boss track through its
                    // own localization key.
                    string msg = string.Format(Localization.instance.Get("message_error_00140"), contributionValue, Localization.instance.Get("Guild_Main_103"), expNum, awardItem.itemnum);//获得贡献值contributionValue，共获得expNum经验     
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100144, msg, false, false), null, null);
                }
                else
                {
                    string msg = string.Format(Localization.instance.Get("message_error_00142"), contributionValue, awardItem.itemnum);//获得贡献值contributionValue
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100146, msg, false, false), null, null);
                }
            }
            else
            {
                if (expNum > 0)
                {
                    string msg = string.Format(Localization.instance.Get("message_error_00141"), Localization.instance.Get("Guild_Main_103"), expNum, awardItem.itemnum);//获得expNum经验     
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100145, msg, false, false), null, null);
                }
                else
                {
                    string msg = string.Format(Localization.instance.Get("message_error_00143"), awardItem.itemnum);
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100145, msg, false, false), null, null);
                }
            }
        }

        //update local myGuildInfo
        bool ifInList = true;//捐赠记录是否在捐赠信息列表中
        // ifInList stays true only when no counter has this pid; a match increments that counter
        // and clears the flag.
        foreach (DonateCounter count in myGuildInfo.donated_list)
        {
            if (count.tid == pid)
            {
                ifInList = false;
                count.count++;
            }
        }
        if (ifInList)
        {
            //本次捐赠是第一次捐赠
            DonateCounter newCount = new DonateCounter();
            newCount.tid = pid;
            newCount.count = 1;
            // On the first donation of this item a new counter is appended with count 1, so
            // getDonateCountById returns 1 afterwards.
            myGuildInfo.donated_list.Add(newCount);
        }

        //发送成功事件
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Contribution_Update);
        // Sent after all local fields are updated, so listeners read the new contribution, levels
        // and donation counts.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Donate_Guild_Success, pid);
    }

    /// <summary>
    /// 获取当前公会boss战斗成员
    /// </summary>
    /// <returns></returns>
    public List<GuildBossFightingPlayerInfo> getGuildBossFightingMemberList()
    {
        // Null at any step, from the detail to boss_info to fighting_list, gives null rather than
        // an empty list.
        if ((getMyGuildDetailInfo() != null) && (getMyGuildDetailInfo().boss_info != null) && (getMyGuildDetailInfo().boss_info.fighting_list != null))
        {
            return getMyGuildDetailInfo().boss_info.fighting_list;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    ///  更新工会boss 战斗数据
    /// </summary>
    /// <param name="info"></param>
    public void updateGuildBossInfo(GuildBossInfo info)
    {
        // Without loaded detail the info is dropped, but the update event is still broadcast.
        if (getMyGuildDetailInfo() != null)
        {
            getMyGuildDetailInfo().boss_info = info;
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Boss_Battle_Update);
    }

    /// <summary>
    /// 设置对工会boss伤害额获得的奖励
    /// </summary>
    /// <param name="awardIdList"></param>
    public void setBossDamageRewardInfo(List<int> awardIdList)
    {
        // Claims are ignored when the player record or its boss reward list is missing, and no
        // event is sent.
        if (myGuildInfo == null || myGuildInfo.recv_boss_reward_list == null)
        {
            return;
        }

        foreach (var awardId in awardIdList)
        {
            myGuildInfo.recv_boss_reward_list.Add(awardId);
        }

        // Re-checks the remaining tiers after recording the claims; that check sets the red point
        // again when another tier is still unclaimed, and otherwise it is cleared here.
        if(!IsGuildBossDamageReward())
        {
            GuildRedPointNotify(GuildNotifyType.BossDamageReward, false);
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Boss_Damage_Reward_Success);
    }

    public bool ifHasRewardedInBossDamage(int awardId)
    {
        // A missing claim list counts as nothing claimed.
        if (myGuildInfo.recv_boss_reward_list == null)
        {
            return false;
        }
        return myGuildInfo.recv_boss_reward_list.Contains(awardId);
    }
    #endregion

    #region 处理公会贡献奖励
    /// <summary>
    /// 加入已经领取过的联盟贡献值列表中
    /// </summary>
    /// <param name="awardId"></param>
    public void addRewardedItemInContribution(int awardId)
    {
        // Returns without recording or broadcasting when the claim list is missing.
        if (myGuildInfo.recv_contribution_reward_list == null)
        {
            return;
        }

        myGuildInfo.recv_contribution_reward_list.Add(awardId);

        // Clears the contribution red point only when no other threshold reward is still claimable
        // after this claim.
        if (!ifHasRewardInContribution())
        {
            GuildRedPointNotify(GuildNotifyType.ContributionReward, false);
        }

        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Get_Contribution_Reward_Success, awardId);
    }
    /// <summary>
    /// 判断某贡献值奖励是否已被领取
    /// </summary>
    /// <param name="awardId"></param>
    /// <returns></returns>
    public bool ifHasRwardedInContribution(int awardId)
    {
        // A missing claim list counts as nothing claimed, so every reached threshold looks
        // claimable.
        if (myGuildInfo.recv_contribution_reward_list == null)
        {
            return false;
        }
        return myGuildInfo.recv_contribution_reward_list.Contains(awardId);
    }

    /// <summary>
    /// 是否有可领取的工会贡献奖励
    /// </summary>
    /// <returns></returns>
    public bool ifHasRewardInContribution()
    {
        // Any active-table row whose ActiveNum is at or below today's guild contribution and whose
        // ID is unclaimed makes a reward available; the own-guild detail must be loaded.
        Dictionary<int, UnionActiveConfig> configDict = Singleton<ConfigMG>.Ins.m_UnionActiveTable.GetConfig();
        foreach (var unionActive in configDict.Values)
        {
            if (getMyGuildDetailInfo().daily_contribution >= unionActive.ActiveNum
                && !ifHasRwardedInContribution(unionActive.ID))
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 管理职位

    /// <summary>
    ///  更新工会成员数据
    /// </summary>
    /// <param name="data"></param>
    /// <param name="type"></param>
    public void updateGuildMemberData(GuildMemberData data, EGuildPowerType type)
    {
        // Both the member list and the changed member must be present, or nothing is updated or
        // broadcast.
        if (guildMemberList == null || data == null)
        {
            return;
        }
        switch (type)
        {
            case EGuildPowerType.MemberPromote:
            case EGuildPowerType.MemberDemotion:
                {
                    for (int i = 0; i < guildMemberList.Count; i++)
                    {
                        if (guildMemberList[i].uid == data.uid)
                        {
                            // Promotion and demotion both only copy the new post onto the matching
                            // entry; the list is not re-sorted.
                            guildMemberList[i].guildpost = data.guildpost;
                        }
                    }
                    Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Relegate_Guild_Member_Success);
                }
                break;
            // The DismissGuild power type is handled here as taking the member with this uid out
            // of the list.
            case EGuildPowerType.DismissGuild:
                {
                    for (int i = 0; i < guildMemberList.Count; i++)
                    {
                        if (guildMemberList[i].uid == data.uid)
                        {
                            guildMemberList.RemoveAt(i);
                        }
                    }
                    Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Dismiss_Guild_Member_Success);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 是否具有某权限
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool IfHasPowerByPowerType(EGuildPowerType type)
    {
        // Reflects the flags loaded by UpdateMyGuildPower for the post from the last
        // setMyGuildData.
        return myGuildPower.Contains(type);
    }

    #endregion
    #region 公会小红点管理
    /// <summary>
    /// 显示对应type的红点
    /// </summary>
    /// <param name="type"></param>
    public void GuildRedPointNotify(GuildNotifyType type, bool show)
    {
        // Adding a type already shown or removing one not shown changes nothing, but Guild_Notify
        // is broadcast either way.
        if (show)
        {
            if (!guildRedPointShowTypeList.Contains(type))
            {
                guildRedPointShowTypeList.Add(type);
            }
        }
        else
        {
            if (guildRedPointShowTypeList.Contains(type))
            {
                guildRedPointShowTypeList.Remove(type);
            }
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Notify);
    }

    public void ResetGuildRedShow()
    {
        // Clears every flag, including server-pushed ones, and broadcasts so red points refresh.
        guildRedPointShowTypeList.Clear();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Notify);
    }

    /// <summary>
    /// 公会红点 - 界面外
    /// </summary>
    /// <returns></returns>
    public bool IsGuildRedShow()
    {
        // Any flag at all lights the outer guild entry.
        return guildRedPointShowTypeList.Count > 0 ? true : false;
    }

    /// <summary>
    ///  公会红点 - 工会大厅
    /// </summary>
    /// <returns></returns>
    public bool IsGuildHallRedShow()
    {
        // The hall is marked when there is a pending applicant flag or a claimable contribution
        // reward; the second check may add its own flag.
        if (IsGuildHallApplyRedShow() 
            || IsGuildContributionRewardRedShow())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 公会红点 - 工会大厅 - 申请
    /// </summary>
    /// <returns></returns>
    public bool IsGuildHallApplyRedShow()
    {
        // Only a flag added through GuildRedPointNotify counts; the applicant list itself is not
        // inspected.
        return guildRedPointShowTypeList.Contains(GuildNotifyType.Apply);
    }

    /// <summary>
    ///  公会红点 - 工会大厅  - 公会贡献值奖励
    /// </summary>
    /// <returns></returns>
    public bool IsGuildContributionRewardRedShow()
    {
        //在公会中才推送红点
        if (!isInGuild())
        {
            // Outside a guild this returns false even if the flag is still in the list.
            return false;
        }
        //服务器推送
        if (guildRedPointShowTypeList.Contains(GuildNotifyType.ContributionReward))
        {
            // A flag already present answers true without reading the reward tables.
            return true;
        }
        //检查本地数据有可领取奖励
        if (ifHasRewardInContribution())
        {
            // Raises the flag so IsGuildRedShow also sees it; this broadcasts Guild_Notify from
            // inside a query method.
            GuildRedPointNotify(GuildNotifyType.ContributionReward, true);
            return true;
        }

        return false;
    }

    /// <summary>
    /// 公会红点 - Boss
    /// </summary>
    /// <returns></returns>
    public bool IsGuildBossRedShow()
    {
        // The boss red point currently depends only on the damage-reward check.
        if (IsGuildBossDamageRewardRedShow())
        {
            return true;
        }
        return false;
    }

    public bool IsGuildBossDamageRewardRedShow()
    {
        //在公会中才推送红点
        if (!isInGuild())
        {
            // Like the contribution check, gated on guildId being non-zero.
            return false;
        }

        if (guildRedPointShowTypeList.Contains(GuildNotifyType.BossDamageReward))
        {
            return true;
        }

        // Falls back to scanning the boss reward table, which adds the flag itself when it finds a
        // claimable tier.
        return IsGuildBossDamageReward();
    }
    #endregion
    
    #region 工具方法

    /// <summary>
    /// 更新自己身上的权限
    /// </summary>
    /// <param name="post"></param>
    private void UpdateMyGuildPower(int post)
    {
        // Cleared first so that permissions from a previous post do not carry over.
        myGuildPower.Clear();
        // Permission rows are keyed by adding the post to a fixed base, e.g. post 3 reads row
        // 380100003; each column equal to 1 grants the matching EGuildPowerType.
        MemberPermissionConfig config = Singleton<ConfigMG>.Ins.m_MemberPermissionTable.GetConfigByKey(post + 380100000);
        if(config.MemberApproval == 1)
        {
            myGuildPower.Add(EGuildPowerType.MemberApproval);
        }
        if(config.MemberExpel == 1)
        {
            myGuildPower.Add(EGuildPowerType.MemberExpel);
        }
        if(config.MemberPromote == 1)
        {
            myGuildPower.Add(EGuildPowerType.MemberPromote);
        }
        if(config.MemberDemotion == 1)
        {
            myGuildPower.Add(EGuildPowerType.MemberDemotion);
        }
        if(config.QuitGuild == 1)
        {
            myGuildPower.Add(EGuildPowerType.QuitGuild);
        }
        if(config.TransferPower == 1)
        {
            myGuildPower.Add(EGuildPowerType.TransferPower);
        }
        if(config.EditNotice == 1)
        {
            myGuildPower.Add(EGuildPowerType.EditNotice);
        }
        if(config.EditRecruit == 1)
        {
            myGuildPower.Add(EGuildPowerType.EditRecruit);
        }
        if (config.DismissGuild == 1)
        {
            myGuildPower.Add(EGuildPowerType.DismissGuild);
        }
        if(config.UpgradeGuild == 1)
        {
            myGuildPower.Add(EGuildPowerType.UpgradeGuild);
        }
        if(config.UpgradeEvent == 1)
        {
            myGuildPower.Add(EGuildPowerType.UpgradeEvent);
        }
    }

    /// <summary>
    /// 是否存在于公会总表中
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private bool IfExistInTotalGuildInfo(Guild_Response data)
    {
        // Guilds are matched by guildidx only, so a refreshed entry for a guild already stored
        // does not replace the old one.
        foreach (Guild_Response info in totalGuildInfo)
        {
            if (info.guildidx == data.guildidx)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sorts in descending order: the higher post value comes first, and equal posts are ordered by
    /// higher contribution, e.g. post 3 before post 2 whatever their contribution.
    /// </summary>
    private int GuildMemberCompare(GuildMemberData a, GuildMemberData b)
    {
        int postValueA = GetGuildPostSortValue(a.guildpost);
        int postValueB = GetGuildPostSortValue(b.guildpost);

        if (postValueA > postValueB)
        {
            return -1;
        }
        else if (postValueA < postValueB)
        {
            return 1;
        }

        if (a.contribution > b.contribution)
        {
            return -1;
        }
        else if (a.contribution < b.contribution)
        {
            return 1;
        }

        // Equal post and contribution compare as equal, and List.Sort does not keep their incoming
        // order.
        return 0;
    }

    /// <summary>
    /// Returns the raw post, so ranking follows the numeric post value directly.
    /// </summary>
    private int GetGuildPostSortValue(int iPost)
    {
        return iPost;
    }

    /// <summary>
    /// Scans the boss table for a Type 2 row whose DmgMin the guild's total damage has reached and
    /// whose ID is not yet claimed; the first match sets the red point and returns true.
    /// </summary>
    private bool IsGuildBossDamageReward()
    {
        foreach (var bossReward in Singleton<ConfigMG>.Ins.m_UnionBossTable.GetConfig().Values)
        {
            // Reads through DataCenter's m_GuildData, and total_damage is converted to int before
            // it is compared with DmgMin.
            if (bossReward.Type == 2
            && Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info != null
            && Convert.ToInt32(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info.total_damage) >= bossReward.DmgMin
            && !Singleton<DataCenter>.Ins.m_GuildData.ifHasRewardedInBossDamage(bossReward.ID))
            {
                GuildRedPointNotify(GuildNotifyType.BossDamageReward, true);
                return true;
            }
        }
        return false;
    }
    #endregion
}
