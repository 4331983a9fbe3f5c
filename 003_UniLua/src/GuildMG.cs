/// <summary>
/// Client-side entry point for guild actions. Each public method checks local state or input,
/// sometimes asks the player to confirm through an alert, and then sends a request to the main
/// server through NetMG. Apart from a cached creation cost, it keeps no guild state of its own: it
/// reads membership, levels, counts and pending applications from DataCenter's guild data, and
/// limits from ConfigMG tables. The private validators show an alert and return false at the first
/// rule that fails, so callers only need to return early.
/// </summary>
public class GuildMG : Singleton<GuildMG>
{
    /// <summary>
    /// Zero means not yet loaded; if the configured UnionCreateCost is itself 0, the table is read
    /// again on every get.
    /// </summary>
    private int m_createGuildCostToken = 0;
    public int createGuildCostToken
    {
        get 
        {
            if (m_createGuildCostToken == 0)
            {
                m_createGuildCostToken = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionCreateCost").Value;
            }
            return m_createGuildCostToken; 
        }
        set 
        { 
            m_createGuildCostToken = value; 
        }
    }

    private int _currentChallangeFriendId;

    public GuildMG()
    {

    }

    public void Init()
    {

    }

    public void CreateGuild(string GuildName)
    {
        // The name check runs before the resource check, so an invalid name never reaches the
        // token check.
        if (!IsValidNameForGuildCreate(GuildName))
        {
            return;
        }
        //检查钻石数
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, createGuildCostToken, true))
        {
            return;
        }

        Cmd.CreateGuild_Request cmd = new Cmd.CreateGuild_Request();
        cmd.guildname = GuildName;
        // Only the name is sent; the cost is checked on the client and is not part of the request.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.CreateGuild_Request>(Net.NetProtocol.CP_CREATE_GUILD, cmd);
    }

    public void ApplyGuild(int guildId)
    {
        int limit = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionApplyNum").Value;
        // A null apply_list counts as no pending applications. At or above UnionApplyNum, the
        // alert shows the limit and no request is sent, so with a limit of 3 and 3 pending a
        // fourth is blocked.
        if (DataCenter.Ins.m_GuildData.myGuildInfo.apply_list != null && DataCenter.Ins.m_GuildData.myGuildInfo.apply_list.Count >= limit) 
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                    ProvisoAlertType.kProvisoOneAlert
                    , GameAlertType.kPopWithCombatEventData
                    , MsgAlertType.kMsgSecondAlert
                    , new CombatEventData(210100132, limit.ToString())
                    , null, null);

            return;
        }

        Cmd.GuildApply_Request cmd = new Cmd.GuildApply_Request();
        cmd.guildidx = guildId;
        cmd.username = DataCenter.Ins.m_PlayerData.PlayerName;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILD_APPLY, cmd);
    }

    public void CancelApplyGuild(int guildId)
    {
        Cmd.CancelGuildApply_Request cmd = new Cmd.CancelGuildApply_Request();
        cmd.guildidx = guildId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILD_CANCEL_APPLY, cmd);
    }

    public void ExitGuild()
    {
        // Presidents get a different alert text from other ranks, and both confirm into
        // ConfirmExitGuild, which sends the exit request.
        if (DataCenter.Ins.m_GuildData.myGuildInfo.guildpost != (int)GuildRank.Presidents)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kMsgSecondAlert
                , new CombatEventData(210000150)
                , ConfirmExitGuild);
        }
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kMsgSecondAlert
                , new CombatEventData(210000151)
                , ConfirmExitGuild);
        }
    }

    public void LoadRoleGuildData()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ROLEGUILD, null);
    }

    public void LoadGuildListData(int idx, int iCount)
    {
        Cmd.GuildList_Request cmd = new Cmd.GuildList_Request();
        cmd.idx = idx;
        cmd.num = iCount;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GuildList_Request>(Net.NetProtocol.CP_LOAD_GUILDLIST, cmd);
    }

    public void SearchGuildListByName(string name)
    {
        if (!IsValidNameForGuildSearch(name))
        {
            return;
        }
        Cmd.FindGuild_Request cmd = new Cmd.FindGuild_Request();
        cmd.guildname = name;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_FIND_GUILD, cmd);
    }

    public void LoadGuildMemberListData(int idx)
    {
        Cmd.GuildMemberList_Request cmd = new Cmd.GuildMemberList_Request();
        cmd.guildidx = idx;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_GUILDMEMBER, cmd);
    }

    public void LoadGuildLogListData(int idx, int iCount)
    {
        Cmd.GuildLog_Request cmd = new Cmd.GuildLog_Request();
        cmd.idx = idx;
        cmd.num = iCount;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GuildLog_Request>(Net.NetProtocol.CP_LOAD_GUILDLOG, cmd);
    }

    public void LoadGuildApplyListData()
    {
        Cmd.GuildApplyList_Request cmd = new Cmd.GuildApplyList_Request();
        cmd.type = 2;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_GUILDAPPLY, cmd);
    }

    public void AgreeGuildApply(int uid)
    {
        // When isFullMember reports full it shows its own alert, so this method just returns;
        // ignoring an application skips this check.
        if (isFullMember())
        {
            return;
        }

        Cmd.GuildReview_Request cmd = new Cmd.GuildReview_Request();
        cmd.uid = uid;
        // deal is 1 here and 2 in IgnoreGuildApply; the two requests differ only in that field.
        cmd.deal = 1;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILD_REVIEW, cmd);
    }

    public void IgnoreGuildApply(int uid)
    {
        Cmd.GuildReview_Request cmd = new Cmd.GuildReview_Request();
        cmd.uid = uid;
        cmd.deal = 2;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILD_REVIEW, cmd);
    }

    public void IgnoreAllGuildApply(System.Collections.Generic.List<int> uidList)
    {
        // Sends one separate review request per id; an empty list sends nothing.
        foreach (int uid in uidList)
        {
            IgnoreGuildApply(uid);
        }
    }

    public void GuildDonate(UnionStaffConfig config)
    {
        int shopLv = DataCenter.Ins.m_GuildData.getMyGuildDetailInfo().shoplv;
        int bossLv = DataCenter.Ins.m_GuildData.getMyGuildDetailInfo().bosslv;
        int guildLv = DataCenter.Ins.m_GuildData.getMyGuildDetailInfo().guildlv;
        // Type 1 is checked against the shop level and shopexp, type 2 against the boss level and
        // bossexp; any other type donates without a check.
        if (config.Type == 1)
        {
            // A confirm alert replaces the direct donation in three cases: the shop level is above
            // the guild level; the two are equal and the UnionExp of config 380001000 + shopLv is
            // at least shopexp; or that UnionExp is -1. Example: shopLv 3, guildLv 3, UnionExp
            // 500, shopexp 200 gives 500 >= 200, so the player must confirm first.
            if (shopLv > guildLv || (shopLv == guildLv && Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380001000 + shopLv).UnionExp >= DataCenter.Ins.m_GuildData.getMyGuildDetailInfo().shopexp)
                || Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380001000 + shopLv).UnionExp == -1)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopWithCombatEventData
                , MsgAlertType.kMsgSecondAlert
                , new CombatEventData(210000156, Localization.instance.Get("Guild_Main_102"))
                , delegate()
                { ConfirmGuildDonate(config); });
                return;
            }
        }
        else if (config.Type == 2)
        {
            // Same rule as type 1, using the boss level, bossexp and config key 380002000 +
            // bossLv.
            if (bossLv > guildLv || (bossLv == guildLv && Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380002000 + bossLv).UnionExp >= DataCenter.Ins.m_GuildData.getMyGuildDetailInfo().bossexp)
                || Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380002000 + bossLv).UnionExp == -1)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopWithCombatEventData
                , MsgAlertType.kMsgSecondAlert
                , new CombatEventData(210000156, Localization.instance.Get("Guild_Main_103"))
                , delegate()
                { ConfirmGuildDonate(config); });
                return;
            }           
        }

        // Reached when no alert was needed, either because the rule did not apply or because the
        // type is neither 1 nor 2.
        ConfirmGuildDonate(config);
    }

    public void GuildMemberPromotion(int uid, int post = (int)GuildRank.Vice_Presidents)
    {
        Cmd.GuildMemberChange_Request cmd = new Cmd.GuildMemberChange_Request();
        cmd.uid = uid;
        cmd.post = post;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GuildMemberChange_Request>(Net.NetProtocol.CP_ELEVATE_GUILDMEMBER, cmd);
    }

    /// <summary>
    /// Promotion and demotion send the same protocol and differ only in the default post.
    /// </summary>
    public void GuildMemberDemotion(int uid, int post = (int)GuildRank.Ordinaries)
    {
        Cmd.GuildMemberChange_Request cmd = new Cmd.GuildMemberChange_Request();
        cmd.uid = uid;
        cmd.post = post;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GuildMemberChange_Request>(Net.NetProtocol.CP_ELEVATE_GUILDMEMBER, cmd);
    }

    public void GuildMemberDismission(int uid, string name, int post = (int)GuildRank.Ordinaries)
    {
        // The dismiss request is built inside the confirm callback, so nothing is sent unless the
        // player confirms; uid and post are captured by the closure.
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
            ProvisoAlertType.kProvisoNoneAlert
            , GameAlertType.kPopWithCombatEventData
            , MsgAlertType.kMsgSecondAlert
            , new CombatEventData(210000157, name)
            , delegate()
            {
                Cmd.GuildMemberChange_Request cmd = new Cmd.GuildMemberChange_Request();
                cmd.uid = uid;
                cmd.post = post;
                BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GuildMemberChange_Request>(Net.NetProtocol.CP_DISMISS_GUILDMEMBER, cmd);
            }
            , null);
    }

    public void ModifyAnnouncement(string content)
    {
        if (!IsValidAnnoucementContent(content))
        {
            return; 
        };

        Cmd.GuildNotice_Request cmd = new Cmd.GuildNotice_Request();
        cmd.notice = content;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILD_NOTICE, cmd);
    }

    /// <summary>
    /// Descriptions use the UnionRecruitLength limit rather than the announcement limit.
    /// </summary>
    public void GuildPostOfferDes(string content)
    {
        if (!IsValidGuildDescrptionContent(content))
        {
            return;
        }
        Cmd.EditGuildDesc_Request cmd = new Cmd.EditGuildDesc_Request();
        cmd.guild_desc = content;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_EDIT_GUILD_EDIT, cmd);
    }

    public void GetGuildBossDamageReward(System.Collections.Generic.List<int> idxList)
    {
        Cmd.GuildBossReward_Request cmd = new Cmd.GuildBossReward_Request();
        // Copies each index into the request's rewardidx list; an empty list still sends a request
        // with no indexes.
        foreach (int val in idxList)
        {
            cmd.rewardidx.Add(val);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_RECV_GUILD_BOSS_REWARD, cmd);
    }
    //获得伤害排名
    public void GetGuildBossDamageRank() {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILDBOSS_RANK, null);
    }

    //获得成员伤害排名
    public void GetGuildMemberBossDamageRank() {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GUILDBOSS_MEMBER_RANK, null);
    }

    //领取贡献奖励
    public void GetGuildContributionReward(int awardId)
    {
        Cmd.GuildContributionReward_Request cmd = new Cmd.GuildContributionReward_Request();
        // Sends a single award id in the same kind of rewardidx list used for boss rewards.
        cmd.rewardidx.Add(awardId);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_RECV_CONTRIBUTION_REWARD, cmd);
    }

    //------------------内部使用------------------
    private bool IsValidNameForGuildCreate(string name)
    {
        // Length is checked before hasCrossScriptRisk, which takes the first character and so
        // needs a non-empty string.
        if (name.Length == 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100128));

            return false;
        }
        // The cap of 14 here matches the {0,14} repeat in hasCrossScriptRisk's pattern; the search
        // check uses a configured limit instead.
        if (name.Length > 14)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100129, 14));

            return false;
        }
        // hasCrossScriptRisk is called twice, rebuilding the regex and scanning the keyword table
        // each time; both kinds of failure show the same alert.
        if (hasCrossScriptRisk(name) == CreateNameResult.TextError)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100130));

            return false;
        }
        if (hasCrossScriptRisk(name) == CreateNameResult.TextKeyWord)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100130));

            return false;
        }
        return true;
    }

    private bool IsValidNameForGuildSearch(string name)
    {
        // UnionNameLength is stored as text and parsed, so a non-numeric value throws. The
        // comparison below is >=, so with a limit of 15 the longest accepted name is 14
        // characters.
        int limit = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("UnionNameLength").Value);
        if (name.Length == 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100128));

            return false;
        }
        if (name.Length >= limit)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100129, limit));

            return false;
        }
        if (hasCrossScriptRisk(name) == CreateNameResult.TextError)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100130));

            return false;
        }
        if (hasCrossScriptRisk(name) == CreateNameResult.TextKeyWord)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100130));

            return false;
        }
        return true;
    }

    private bool IsValidAnnoucementContent(string content)
    {
        int limit = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("UnionPostLength").Value);

        if (content.Length == 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100128));

            return false;
        }
        // Same >= rule: a limit of 200 accepts at most 199 characters.
        if (content.Length >= limit)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100129, limit));

            return false;
        }
        return true;
    }

    private bool IsValidGuildDescrptionContent(string content)
    {
        int limit = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("UnionRecruitLength").Value);

        if (content.Length == 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100128));

            return false;
        }
        // UnionRecruitLength follows the same parse and >= rule as the announcement check.
        if (content.Length >= limit)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(210100129, limit));

            return false;
        }
        return true;
    }

    private CreateNameResult hasCrossScriptRisk(string str)
    {
        //含有非法字符，中文，英文，数字
        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^([一-龥]|[a-zA-Z0-9]|["" ""]){0,14}$");
        // Rejects a leading or trailing space. The whole string must then be 0 to 14 characters,
        // each one a CJK ideograph in the range shown, an ASCII letter or digit, or a space.
        // Example: "Ab 1" passes, while " Ab" fails on its first character.
        string first = str.Substring(0, 1);
        string last = str.Substring(str.Length - 1, 1);
        if (first == " " || last == " " || !r.IsMatch(str))
        {
            return CreateNameResult.TextError;
        }
        //含有关键字
        var keywordList = Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig();
        // Any keyword contained as a substring rejects the name, and the scan stops at the first
        // hit; keywords are checked only after the character check passes.
        foreach (System.Collections.Generic.KeyValuePair<int, KeyWordConfig> val in keywordList)
        {
            if (str.Contains(val.Value.KeyWord)) 
            {
                return CreateNameResult.TextKeyWord; 
            }
        }
        return CreateNameResult.OK;
    }

    private bool isFullMember()
    {
        // Capacity comes from the config keyed 380000000 + guild level. Full means the cached
        // member count is strictly above FuntionNum, so with FuntionNum 30 and 30 members an
        // approval is still sent.
        UnionMainConfig config = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + DataCenter.Ins.m_GuildData.getMyGuildDetailInfo().guildlv);
        if (DataCenter.Ins.m_GuildData.guildMemberList.Count > config.FuntionNum)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                ProvisoAlertType.kProvisoNoneAlert
                , GameAlertType.kPopNormal
                , MsgAlertType.kNone
                , new CombatEventData(2101001378));
            return true;
        }
        return false;
    }

    private void ConfirmExitGuild()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_EXIT_GUILD, null);
    }

    private void ConfirmGuildDonate(UnionStaffConfig config)
    {
        // The price grows with past donations of this config: ItemNum + donateCount * ItemNumUp,
        // for example 100 + 2 * 20 = 140. If resources fall short, the request is not sent.
        ResourceType resourceType = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceType(config.ItemID);
        int donateCount = DataCenter.Ins.m_GuildData.getDonateCountById(config.ID);
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(resourceType, config.ItemNum + donateCount * config.ItemNumUp, true, config.ItemID))
        {
            return;
        }

        Cmd.GuildDonate_Request cmd = new Cmd.GuildDonate_Request();
        cmd.tid = config.ID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_DONATE_GUILD, cmd);
    }
}
