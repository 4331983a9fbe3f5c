using System;
using System.Collections.Generic;
using Cmd;
using GameServer;
using Net;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class GuildTests
{
    private const string kRoot = "UI Root (2D)/";
    private const string kMain = kRoot + "GuildMainPanel(Clone)/";
    private const string kHall = kRoot + "GuildHallPanel(Clone)/";
    private const string kRanking = kRoot + "GuildRankingPanel(Clone)/";
    private const string kAlert = kRoot + "MsgPanel(Clone)/";
    private const string kEmber = "{\"guildidx\": 7, \"guildname\": \"Ember\", \"chairmanname\": \"Aria\", \"memnum\": 2, \"guildlv\": 2, "
        + "\"notice\": \"Hunt at nine\", \"guildrank\": 3, \"guildexp\": 300, \"bosslv\": 1, \"shoplv\": 1, \"daily_contribution\": 150, "
        + "\"boss_info\": {\"total_damage\": 12000}}";
    private const string kFrost = "{\"guildidx\": 9, \"guildname\": \"Frost\", \"chairmanname\": \"Dara\", \"memnum\": 5, \"guildlv\": 2, \"guildrank\": 1}";
    private const string kMembers = "{\"list\": [{\"uid\": 1002, \"guildpost\": 1, \"contribution\": 40, \"username\": \"Bram\", "
        + "\"role_info\": {\"level\": 18, \"avatar\": 1, \"last_active_time\": 1699990000}}, "
        + "{\"uid\": 1001, \"guildpost\": 4, \"contribution\": 90, \"username\": \"Aria\", \"role_info\": {\"level\": 25, \"avatar\": 1}}]}";

    private static void Reply(string protocol, string type, string json, int code = 0)
    {
        Server.Ins.Queue(protocol, code, type, json);
    }

    private const string kNoGuild = "{\"guildidx\": 0}";

    // From the start (gold and tokens in the bag) to the guild screen; role is the role's guild reply, and its guild's
    // details and members answer when it is in one.
    private static void OpenGuild(string role = "{\"guildidx\": 7, \"guildpost\": 4, \"boss_damage\": 300}", string guild = kEmber)
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", {\"itemidx\": 2, \"templateidx\": 120603002, \"itemnum\": 120}");
        EngineLoop.Run(10);
        Reply("CP_LOAD_ROLEGUILD", "RoleGuild_Response", role);
        if (role != kNoGuild)
        {
            Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [" + guild + "]}");
            Reply("CP_LOAD_GUILDMEMBER", "GuildMemberList", kMembers);
        }
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Guild");
        EngineLoop.Run(5);
    }

    private static GuildDataCenter Guild
    {
        get { return Singleton<DataCenter>.Ins.m_GuildData; }
    }

    private static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    // Types the text into the input and confirms it, as the Player's type does.
    private static void Type(string path, string text)
    {
        UIInput input = GameObject.Find(path).GetComponent<UIInput>();
        input.text = text;
        input.Submit();
        EngineLoop.Run(3);
    }

    // The shown alert's text; OK closes it.
    private static string TakeAlert()
    {
        GameObject box = GameObject.Find(kAlert + "Message");
        string text = box == null ? null : box.GetComponent<UILabel>().text;
        if (box != null)
        {
            Play.Click(kAlert + "OkButton");
            EngineLoop.Run(1);
        }
        return text;
    }

    // The requests sent for protocol while act runs, decoded.
    private static List<T> Sent<T>(NetProtocol protocol, Action act)
    {
        List<T> sent = new List<T>();
        EventMG.EventFunc onReply = e => sent.Add(((byte[])EventData.Third(e) ?? new byte[0]).Deserialize<T>());
        EventMG.ProtocolEvent.AddFunc(protocol, onReply);
        act();
        EngineLoop.Run(3);
        EventMG.ProtocolEvent.DelFunc(protocol, onReply);
        return sent;
    }

    // With no guild the screen offers create and ranking; in a guild it shows the details from the replies, and
    // an edited notice is sent and shown.
    [Fact]
    public void GuildScreenShowsTheGuildAndSendsTheEditedNotice()
    {
        OpenGuild(kNoGuild);
        Assert.NotNull(GameObject.Find(kMain + "UnJoinGuildNode/CreateGuildBtn"));
        Assert.Null(GameObject.Find(kMain + "HasJoinedGuildNode"));

        OpenGuild();
        Assert.Equal("Ember", Text(kMain + "HasJoinedGuildNode/OurGuildinfoNode/Name"));
        Assert.Equal("Guild_View_107:2/30", Text(kMain + "HasJoinedGuildNode/OurGuildinfoNode/Members"));
        Assert.Equal("300/1200", Text(kMain + "HasJoinedGuildNode/OurGuildinfoNode/LevelNode/Experience"));
        Assert.Equal(0.25f, GameObject.Find(kMain + "HasJoinedGuildNode/OurGuildinfoNode/LevelNode/Bar").GetComponent<UISlider>().sliderValue);
        Assert.Equal("Hunt at nine", GameObject.Find(kMain + "NoticeNode/Input").GetComponent<UIInput>().text);

        Reply("CP_GUILD_NOTICE", "", "");
        List<GuildNotice_Request> sent = Sent<GuildNotice_Request>(NetProtocol.CP_GUILD_NOTICE, () => Type(kMain + "NoticeNode/Input", "Meet at eight"));
        Assert.Equal("Meet at eight", sent[0].notice);
        Assert.Equal("Meet at eight", Guild.getMyGuildDetailInfo().notice);
        Assert.Equal("210100139", TakeAlert());

        // A guild whose details carry no boss info still shows them.
        OpenGuild(guild: kEmber.Replace(", \"boss_info\": {\"total_damage\": 12000}", ""));
        Assert.Equal("Ember", Text(kMain + "HasJoinedGuildNode/OurGuildinfoNode/Name"));

        // An editor leaving an empty notice's placeholder untouched sends nothing.
        OpenGuild(guild: kEmber.Replace("Hunt at nine", ""));
        Assert.Empty(Sent<GuildNotice_Request>(NetProtocol.CP_GUILD_NOTICE, () => GameObject.Find(kMain + "NoticeNode/Input").GetComponent<UIInput>().Submit()));
        Assert.Equal("", Guild.getMyGuildDetailInfo().notice);
    }

    // A typed name is sent; the reply opens the success panel, the screen switches to the joined node, and the
    // panel's end reloads the role's guild.
    [Fact]
    public void CreatedGuildShowsSuccessThenReloadsTheRolesGuild()
    {
        OpenGuild(kNoGuild);
        Play.Click(kMain + "UnJoinGuildNode/CreateGuildBtn");
        EngineLoop.Run(2);
        Assert.Equal("100", Text(kRoot + "CreateGuildPanel(Clone)/NeedItemNode/Label"));

        Reply("CP_CREATE_GUILD", "Guild_Response", "{\"guildidx\": 8}");
        GameObject.Find(kRoot + "CreateGuildPanel(Clone)/CreateNode/Input").GetComponent<UIInput>().text = "Emberfall";
        List<CreateGuild_Request> sent = Sent<CreateGuild_Request>(NetProtocol.CP_CREATE_GUILD, () => Play.Click(kRoot + "CreateGuildPanel(Clone)/ButtonNode"));
        Assert.Equal("Emberfall", sent[0].guildname);
        Assert.NotNull(GameObject.Find(kRoot + "GuildCreateSuccessPanel(Clone)"));
        Assert.NotNull(GameObject.Find(kMain + "HasJoinedGuildNode"));

        Reply("CP_LOAD_ROLEGUILD", "RoleGuild_Response", "{\"guildidx\": 8, \"guildpost\": 4}");
        EngineLoop.Run(100);
        Assert.Null(GameObject.Find(kRoot + "GuildCreateSuccessPanel(Clone)"));
        Assert.Equal(8, Guild.guildId);
    }

    // Names the creation refuses, each with its message and no request: empty, too long, a sign, a space at an end,
    // a key word.
    [Theory]
    [InlineData("", "210100128")]
    [InlineData("Emberfallnorthern", "210100129")]
    [InlineData("Ember!", "210100130")]
    [InlineData(" Ember", "210100130")]
    [InlineData("theadmins", "210100130")]
    public void RefusedNamesSendNothing(string name, string message)
    {
        OpenGuild(kNoGuild);
        Play.Click(kMain + "UnJoinGuildNode/CreateGuildBtn");
        EngineLoop.Run(2);
        GameObject.Find(kRoot + "CreateGuildPanel(Clone)/CreateNode/Input").GetComponent<UIInput>().text = name;
        List<CreateGuild_Request> sent = Sent<CreateGuild_Request>(NetProtocol.CP_CREATE_GUILD, () => Play.Click(kRoot + "CreateGuildPanel(Clone)/ButtonNode"));

        Assert.Empty(sent);
        Assert.Equal(message, TakeAlert());
    }

    // The ranking lists the guilds and a drag past the last asks for the next page; a search replaces them; apply
    // and cancel switch the row's button; a row's tap opens the guild's detail with its members.
    [Fact]
    public void RankingFindApplyCancelAndDetail()
    {
        OpenGuild(kNoGuild);
        Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [" + kEmber + ", " + kFrost + "]}");
        Play.Click(kMain + "UnJoinGuildNode/GuildRankingBtn");
        EngineLoop.Run(3);
        Transform rows = GameObject.Find(kRanking + "DragPanel").transform;
        Assert.Equal("Frost", rows.GetChild(1).Find("GuildNameText").GetComponent<UILabel>().text);
        Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [{\"guildidx\": 11, \"guildname\": \"Oak\"}]}");
        List<GuildList_Request> next = Sent<GuildList_Request>(NetProtocol.CP_LOAD_GUILDLIST, () => rows.gameObject.SendMessage("OnDrag", new Vector2(0f, 40f)));
        Assert.Equal(new[] { 2, 10 }, new[] { next[0].idx, next[0].num });
        // That page joins the two before it: the next drag asks from the fourth guild on.
        next = Sent<GuildList_Request>(NetProtocol.CP_LOAD_GUILDLIST, () => rows.gameObject.SendMessage("OnDrag", new Vector2(0f, 40f)));
        Assert.Equal(3, next[0].idx);

        Reply("CP_FIND_GUILD", "GuildList", "{\"list\": [" + kFrost + "]}");
        Type(kRanking + "GuildSearchTextInput", "Frost");
        Play.Click(kRanking + "GuildSearchBtn");
        EngineLoop.Run(3);
        Assert.Equal("Frost", rows.GetChild(0).Find("GuildNameText").GetComponent<UILabel>().text);
        Assert.False(rows.GetChild(1).gameObject.activeSelf);

        Reply("CP_GUILD_APPLY", "", "");
        Play.Click(kRanking + "DragPanel/GuildItemArea(Clone)/ApplyBtn");
        EngineLoop.Run(3);
        Assert.True(Guild.ifHasApplyGuild(9));
        Assert.NotNull(GameObject.Find(kRanking + "DragPanel/GuildItemArea(Clone)/CancelApplyBtn"));
        Reply("CP_GUILD_CANCEL_APPLY", "", "");
        Play.Click(kRanking + "DragPanel/GuildItemArea(Clone)/CancelApplyBtn");
        EngineLoop.Run(3);
        Assert.False(Guild.ifHasApplyGuild(9));

        Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [" + kFrost + "]}");
        Reply("CP_LOAD_GUILDMEMBER", "GuildMemberList", kMembers);
        Play.Click(kRanking + "DragPanel/GuildItemArea(Clone)");
        EngineLoop.Run(5);
        Assert.Equal("Guild_View_102: Frost", Text(kRoot + "GuildDetailPanel(Clone)/LeftNode/GuildName"));
        Assert.Equal("Guild_View_105: 0/1200", Text(kRoot + "GuildDetailPanel(Clone)/LeftNode/Exp"));
        Assert.Equal("Bram", Text(kRoot + "GuildDetailPanel(Clone)/DragPanel/GuildOtherMemberItem(Clone)/Namelabel"));
        Assert.NotNull(GameObject.Find(kRoot + "GuildDetailPanel(Clone)/ApplyBtn"));
    }

    // An apply is taken only when the reply has no body; past UnionApplyNum nothing is sent; NOGUILD_INMY_GUILDBASE
    // closes the ranking and detail screens after its alert and reloads the role's guild.
    [Fact]
    public void ApplyRulesAndNoGuildInMyGuildBase()
    {
        OpenGuild(kNoGuild);
        Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [" + kFrost + "]}");
        Play.Click(kMain + "UnJoinGuildNode/GuildRankingBtn");
        EngineLoop.Run(3);
        string apply = kRanking + "DragPanel/GuildItemArea(Clone)/ApplyBtn";

        Reply("CP_GUILD_APPLY", "GuildApplyData", "{\"guildidx\": 9}");
        Play.Click(apply);
        EngineLoop.Run(3);
        Assert.False(Guild.ifHasApplyGuild(9));

        Guild.myGuildInfo.apply_list.Add(new GuildApplyData());
        Guild.myGuildInfo.apply_list.Add(new GuildApplyData());
        Assert.Empty(Sent<GuildApply_Request>(NetProtocol.CP_GUILD_APPLY, () => Play.Click(apply)));
        Assert.Equal("210100132", TakeAlert());
        Guild.myGuildInfo.apply_list.Clear();

        Reply("CP_GUILD_APPLY", "", "", (int)MessageProtocol.NOGUILD_INMY_GUILDBASE);
        Reply("CP_LOAD_ROLEGUILD", "RoleGuild_Response", "{\"guildidx\": 9, \"guildpost\": 1}");
        Play.Click(apply);
        EngineLoop.Run(3);
        Assert.NotNull(GameObject.Find(kRanking + "DragPanel"));
        Assert.Equal("210000149", TakeAlert());
        EngineLoop.Run(3);
        Assert.Null(GameObject.Find(kRanking + "DragPanel"));
        Assert.Equal(9, Guild.guildId);
    }

    // The members show their posts (a promotion's answer changes one); an application is accepted; the post offer
    // is sent; exit, once confirmed, leaves the guild and the screen goes back to no guild.
    [Fact]
    public void HallMembersApplicationsPostOfferAndExit()
    {
        OpenGuild();
        Play.Click(kMain + "HasJoinedGuildNode/GuildHallBtn");
        EngineLoop.Run(2);
        Reply("CP_LOAD_GUILDMEMBER", "GuildMemberList", kMembers);
        Play.Click(kHall + "LeftGridLayer/MemberCheckBox");
        EngineLoop.Run(3);
        Transform rows = GameObject.Find(kHall + "DragPanel").transform;
        Assert.Equal("Aria", rows.GetChild(0).Find("Namelabel").GetComponent<UILabel>().text);
        Assert.Equal("Guild_Member_110", rows.GetChild(1).Find("PositionLabel").GetComponent<UILabel>().text);
        Server.Ins.Push("CP_ELEVATE_GUILDMEMBER", 0, "GuildMemberData", "{\"uid\": 1002, \"guildpost\": 3}");
        EngineLoop.Run(2);
        Assert.Equal("Guild_Member_109", rows.GetChild(1).Find("PositionLabel").GetComponent<UILabel>().text);

        Reply("CP_LOAD_GUILDAPPLY", "GuildApplyList", "{\"list\": [{\"uid\": 3001, \"username\": \"Cora\", \"avatar\": 1, \"mclv\": 20}]}");
        Play.Click(kHall + "LeftGridLayer/CheckCheckBox");
        EngineLoop.Run(3);
        Reply("CP_GUILD_REVIEW", "GuildMemberData", "{\"uid\": 3001}");
        List<GuildReview_Request> review = Sent<GuildReview_Request>(NetProtocol.CP_GUILD_REVIEW, () => Play.Click(kHall + "DragPanel/GuildApplyItemArea(Clone)/AgreeBtn"));
        Assert.Equal(1, review[0].deal);
        Assert.Empty(Guild.guildApplyList);
        Assert.Equal("210100141", TakeAlert());
        Assert.True(GameObject.Find(kHall + "CheckRightNode/CheckShowLabel").activeSelf);

        Play.Click(kHall + "PostOfferBtn");
        EngineLoop.Run(2);
        Reply("CP_EDIT_GUILD_EDIT", "", "");
        GameObject.Find(kRoot + "GuildPostOfferPanel(Clone)/content").GetComponent<UIInput>().text = "Warriors welcome";
        Play.Click(kRoot + "GuildPostOfferPanel(Clone)/PostBtn");
        EngineLoop.Run(3);
        Assert.Equal("Warriors welcome", Guild.getMyGuildDetailInfo().guild_desc);
        Assert.Null(GameObject.Find(kRoot + "GuildPostOfferPanel(Clone)"));
        TakeAlert();

        Reply("CP_EXIT_GUILD", "", "");
        Play.Click(kHall + "ExitGuildBtn");
        EngineLoop.Run(2);
        Assert.Equal(7, Guild.guildId);
        Assert.Equal("210000151", TakeAlert());
        EngineLoop.Run(3);
        Assert.Equal(0, Guild.guildId);
        Assert.Null(GameObject.Find(kHall + "DragPanel"));
        Assert.NotNull(GameObject.Find(kMain + "UnJoinGuildNode"));
    }

    // A vice chairman's powers come from its post's permission row: review, expel and the notice, no promotion.
    [Fact]
    public void ViceChairmanHasItsPostsPowers()
    {
        OpenGuild("{\"guildidx\": 7, \"guildpost\": 3}");
        Assert.True(Guild.IfHasPowerByPowerType(EGuildPowerType.MemberApproval));
        Assert.False(Guild.IfHasPowerByPowerType(EGuildPowerType.MemberPromote));
        Assert.True(GameObject.Find(kMain + "NoticeNode/Input").GetComponent<UIInput>().enabled);
    }

    // Review answers: the guild full (its alert, the row dropped) and the applicant in another guild (its alert, the
    // row kept); the server's dismissal closes the guild screens after its alert and clears the application red point.
    [Fact]
    public void ReviewErrorsAndDismissal()
    {
        OpenGuild();
        Play.Click(kMain + "HasJoinedGuildNode/GuildHallBtn");
        EngineLoop.Run(2);
        Reply("CP_LOAD_GUILDAPPLY", "GuildApplyList", "{\"list\": [{\"uid\": 3001, \"avatar\": 1}, {\"uid\": 3002, \"avatar\": 1}]}");
        Play.Click(kHall + "LeftGridLayer/CheckCheckBox");
        EngineLoop.Run(3);

        Reply("CP_GUILD_REVIEW", "", "", (int)SrvErrorCode.SEC_GUILD_NUM_LIMIT);
        Play.Click(kHall + "DragPanel/GuildApplyItemArea(Clone)/AgreeBtn");
        EngineLoop.Run(3);
        Assert.Equal("210100151", TakeAlert());
        Assert.Single(Guild.guildApplyList);
        Reply("CP_GUILD_REVIEW", "", "", (int)SrvErrorCode.SEC_GUILD_REVIEW_USER_OTHERGUILD);
        Play.Click(kHall + "DragPanel/GuildApplyItemArea(Clone)/AgreeBtn");
        EngineLoop.Run(3);
        Assert.Equal("210100152", TakeAlert());
        Assert.Single(Guild.guildApplyList);

        Server.Ins.Push("CP_NOTIFY_NEW_GUILD_APPLY", 0, "", "");
        EngineLoop.Run(2);
        Assert.True(GameObject.Find(kMain + "HasJoinedGuildNode/GuildHallBtn/GuildHallRedPoint").activeSelf);
        Server.Ins.Push("CP_NOTIFY_DISMISS_GUILD", 0, "", "");
        Reply("CP_LOAD_ROLEGUILD", "RoleGuild_Response", "{\"guildidx\": 0}");
        EngineLoop.Run(2);
        Assert.Equal("210000158", TakeAlert());
        EngineLoop.Run(3);
        Assert.Null(GameObject.Find(kHall + "DragPanel"));
        Assert.False(Guild.IsGuildHallApplyRedShow());
        Assert.NotNull(GameObject.Find(kMain + "UnJoinGuildNode"));
    }

    // The log tab lists the log by type; the rank tab tints our guild; the contribution reward of a reached tier is
    // claimed, a locked tier takes no tap.
    [Fact]
    public void HallLogRankAndContributionReward()
    {
        OpenGuild();
        Play.Click(kMain + "HasJoinedGuildNode/GuildHallBtn");
        EngineLoop.Run(2);
        Reply("CP_LOAD_GUILDLOG", "GuildLogList", "{\"list\": [{\"type\": 3, \"updatetime\": 1700000000, \"val_list\": [\"Bram\"]}]}");
        Play.Click(kHall + "LeftGridLayer/LogCheckBox");
        EngineLoop.Run(3);
        Assert.Equal("Guild_Report_106", Text(kHall + "DragPanel/GuildLogItem(Clone)/Content"));

        Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [" + kFrost + ", " + kEmber + "]}");
        Play.Click(kHall + "LeftGridLayer/RankCheckBox");
        EngineLoop.Run(3);
        Transform rows = GameObject.Find(kHall + "DragPanel").transform;
        Assert.Equal(Color.white, rows.GetChild(0).GetComponentInChildren<UISprite>().color);
        Assert.Equal(Color.red, rows.GetChild(1).GetComponentInChildren<UISprite>().color);

        Play.Click(kHall + "RewardBtn");
        EngineLoop.Run(2);
        string grid = kRoot + "GuildContributionRewardPanel(Clone)/GridLayer/";
        Assert.Equal("Reward_001", Text(grid + "RewardItem(Clone)1/RewardStateLabel"));
        Assert.False(GameObject.Find(grid + "RewardItem(Clone)2").GetComponent<BoxCollider>().enabled);
        Reply("CP_RECV_CONTRIBUTION_REWARD", "ItemList_Response", "{\"list\": [{\"itemidx\": 11, \"templateidx\": 120100101, \"itemnum\": 2}]}");
        Play.Click(grid + "RewardItem(Clone)1");
        EngineLoop.Run(3);
        Assert.Equal("Reward_002", Text(grid + "RewardItem(Clone)1/RewardStateLabel"));
        Assert.True(Guild.ifHasRwardedInContribution(390000001));
        Assert.NotNull(GameObject.Find(kRoot + "AwardPopBox(Clone)"));
    }

    // The present panel fills its slots from the donation table and sends the typed counts, capped at what the
    // bag holds.
    [Fact]
    public void PresentSendsTheTypedCounts()
    {
        OpenGuild();
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.UIGuildPresentPanel);
        EngineLoop.Run(2);
        Assert.Equal("（拥有5000个）", Text(kRoot + "GuildPresentPanel(Clone)/Item0/ItemCount"));
        panel.transform.Find("Item0/CountInput").GetComponent<UIInput>().text = "9000";
        panel.transform.Find("Item1/CountInput").GetComponent<UIInput>().text = "3";

        List<GuildDonate_List> sent = Sent<GuildDonate_List>(NetProtocol.CP_DONATE_GUILD, () => Play.Click(kRoot + "GuildPresentPanel(Clone)/PresentButton"));
        Assert.Equal(new[] { 380200001, 380200002 }, sent[0].list.ConvertAll(r => r.tid));
        Assert.Equal(new[] { 5000, 3 }, sent[0].list.ConvertAll(r => r.num));
    }

    // A donation costs its item and raises the store's experience; the award reaches the bag; the store sells at
    // its level's discount against the guild honours, refuses what they can't pay, and a refresh costs more each time.
    [Fact]
    public void DonateThenBuyAndRefreshInTheStore()
    {
        OpenGuild();
        Play.Click(kMain + "HasJoinedGuildNode/GuildStoreBtn/GuildStoreDonateBtn");
        EngineLoop.Run(2);
        Reply("CP_DONATE_GUILD", "ItemList_Response", "{\"list\": [{\"itemidx\": 21, \"templateidx\": 120603006, \"itemnum\": 45}]}");
        Play.Click(kRoot + "GuildDonatePanel(Clone)/DragPanel/GuildDonateItem(Clone)/DonateBtn");
        EngineLoop.Run(3);
        PlayDataControllerMG bag = (PlayDataControllerMG)Singleton<GlobalMG>.Ins.m_PlayDataController;
        Assert.Equal(4000, bag.GetItemNumByConfigId(120603001));
        Assert.Equal(45, bag.GetItemNumByConfigId(120603006));
        Assert.Equal("10/100", Text(kRoot + "GuildDonatePanel(Clone)/LevelProgressLabel"));
        Assert.Equal("1500", Text(kRoot + "GuildDonatePanel(Clone)/DragPanel/GuildDonateItem(Clone)/DonateBtn/Label"));
        Assert.Equal("210100144", TakeAlert());

        Reply("CP_LOAD_ARENASHOP", "AshopData", "{\"guild_upcount\": 1}");
        Play.Click(kMain + "HasJoinedGuildNode/GuildStoreBtn");
        EngineLoop.Run(3);
        string row = kRoot + "GuildStorePanel(Clone)/DragPanel/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/";
        Assert.Equal("16", Text(row + "ItemColumn1/PriceNode/PriceCount"));
        Assert.True(GameObject.Find(row + "ItemColumn3/UnOpenGridNode").activeSelf);

        Reply("CP_BUY_GUILD_SHOPITEM", "ItemList_Response", "{\"list\": [{\"itemidx\": 22, \"templateidx\": 120100101, \"itemnum\": 5}]}");
        List<TemplateIdx_Request> buy = Sent<TemplateIdx_Request>(NetProtocol.CP_BUY_GUILD_SHOPITEM, () => Play.Click(row + "ItemColumn1/Button"));
        Assert.Equal(381000001, buy[0].templateidx);
        Assert.Equal("29", Text(kRoot + "GuildStorePanel(Clone)/HonoursLaber"));
        Assert.NotNull(GameObject.Find(row + "ItemColumn1/HasBuy"));
        TakeAlert();
        Assert.Empty(Sent<TemplateIdx_Request>(NetProtocol.CP_BUY_GUILD_SHOPITEM, () => Play.Click(row + "ItemColumn2/Button")));
        Assert.Equal("210100101", TakeAlert());

        Reply("CP_MANUALUP_GUILD_SHOP", "AshopData", "{}");
        Play.Click(kRoot + "GuildStorePanel(Clone)/RefreshBtn");
        EngineLoop.Run(3);
        Assert.Equal("9", Text(kRoot + "GuildStorePanel(Clone)/HonoursLaber"));
    }

    // A store donation past the threshold raises the store a level, a boss donation the boss by its own rows, both
    // capped at the guild level; a donation at the contribution peak adds no contribution.
    [Fact]
    public void DonationsLevelUpToTheGuildLevel()
    {
        OpenGuild();
        Guild.getMyGuildDetailInfo().shopexp = 95;
        Guild.getMyGuildDetailInfo().bossexp = 195;
        Guild.myGuildInfo.contribution = 9990;
        Guild.addExpByDonate(380200001, new ItemData_Response());
        Guild.addExpByDonate(380200002, new ItemData_Response());

        Assert.Equal(new[] { 2, 5 }, new[] { Guild.getMyGuildDetailInfo().shoplv, Guild.getMyGuildDetailInfo().shopexp });
        Assert.Equal(new[] { 2, 10 }, new[] { Guild.getMyGuildDetailInfo().bosslv, Guild.getMyGuildDetailInfo().bossexp });
        Assert.Equal(10010, Guild.myGuildInfo.contribution);
        Assert.Equal(new[] { 2, 320 }, new[] { Guild.getMyGuildDetailInfo().guildlv, Guild.getMyGuildDetailInfo().guildexp });
        Assert.Equal(2, Guild.getDonateCountById(380200001) + Guild.getDonateCountById(380200002));
    }

    // The damage reward lists the boss tiers against the guild's total, claims a reached one (not with no damage
    // of one's own), and the rank panel's tabs load the guild and the member ranks.
    [Fact]
    public void BossDamageRewardAndRank()
    {
        OpenGuild("{\"guildidx\": 7, \"guildpost\": 4}");
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossDamageRewardPanel);
        EngineLoop.Run(2);
        string rows = kRoot + "GuildBossDamageRewardPanel(Clone)/ListNode/DragPanel/";
        Transform first = GameObject.Find(rows + "GuildBossDamageRewardItem(Clone)").transform;
        Assert.Equal("10000", first.Find("DamageValueLabel").GetComponent<UILabel>().text);
        Assert.Equal("Guild_Reward_103", first.Find("RewardBtn/Label").GetComponent<UILabel>().text);
        Assert.False(first.parent.GetChild(1).Find("RewardBtn").GetComponent<UIButton>().isEnabled);

        Play.Click(rows + "GuildBossDamageRewardItem(Clone)/RewardBtn");
        EngineLoop.Run(2);
        Assert.Equal("210000159", TakeAlert());
        Guild.myGuildInfo.boss_damage = 300;
        Reply("CP_RECV_GUILD_BOSS_REWARD", "ItemList_Response", "{\"list\": [{\"itemidx\": 31, \"templateidx\": 120603006, \"itemnum\": 20}]}");
        Play.Click(rows + "GuildBossDamageRewardItem(Clone)/RewardBtn");
        EngineLoop.Run(3);
        Assert.True(Guild.ifHasRewardedInBossDamage(382000001));
        Assert.Equal("Guild_Reward_104", first.Find("RewardBtn/Label").GetComponent<UILabel>().text);
        Assert.False(Guild.IsGuildBossRedShow());

        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossDamageRankPanel);
        EngineLoop.Run(2);
        string rank = kRoot + "GuildBossDamageRankPanel(Clone)/";
        Reply("CP_GUILDBOSS_RANK", "GuildList", "{\"list\": [" + kEmber + "]}");
        Play.Click(rank + "GuildRankCheckBox");
        EngineLoop.Run(3);
        Assert.Equal("12000", Text(rank + "ListNode/DragPanel/GuildBossDamageRankItem(Clone)/Damage"));
        Assert.Equal("1", Text(rank + "MyGuildInfoNode/Rank"));
        Reply("CP_GUILDBOSS_MEMBER_RANK", "BossRoleList", "{\"list\": [{\"uid\": 1001, \"index\": 1, \"rolename\": \"Aria\", \"totaldamage\": 300}]}");
        Play.Click(rank + "MemberRankCheckBox");
        EngineLoop.Run(3);
        Assert.Equal("Aria", Text(rank + "ListNode/DragPanel/GuildBossDamageRankItem(Clone)/Guild"));
        Assert.Equal("1", Text(rank + "MyInfoNode/Rank"));
    }

    private class LevelProbe : iCombatLogic
    {
        public List<CombatEvent> m_Heard = new List<CombatEvent>();

        public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
        {
            m_Heard.Add(eventName);
            return true;
        }
    }

    // The guild level's result extraction tells the level's logic on success only; the guild energy reply is read.
    [Fact]
    public void ConversionResultReachesTheLevelLogicOnSuccessOnly()
    {
        Play.ToMainScene();
        LevelProbe probe = new GameObject("ClientLogic").AddComponent<ClientLogic>().gameObject.AddComponent<LevelProbe>();
        Server.Ins.Push("CP_EXTRACT_GUILDCONVFB", 5, "", "");
        Server.Ins.Push("CP_GUILD_ENERGY", 0, "Energy_Response", "{}");
        EngineLoop.Run(1);
        Assert.Empty(probe.m_Heard);
        Server.Ins.Push("CP_EXTRACT_GUILDCONVFB", 0, "", "");
        EngineLoop.Run(1);
        Assert.Equal(new[] { CombatEvent.Network_Received_Level_result }, probe.m_Heard);
    }

    private const string kBoss = kRoot + "GuildBossPanel(Clone)/";

    // The guild's boss (level 1, 50 of 200 experience) with the members fighting it (uids).
    private static string BossGuild(string fighting)
    {
        return kEmber.Replace("\"bosslv\": 1,", "\"bosslv\": 1, \"bossexp\": 50,").Replace("12000}", "12000, \"fighting_list\": [" + fighting + "]}");
    }

    // The boss screen shows the boss's level and experience (a donation adds to it), the members fighting (as
    // the server pushes them) and the challenges left; a challenge takes another fighting member's heroes as helpers
    // (their attack with their gear's) and opens the team screen, whose start asks to enter, then starts the level.
    [Fact]
    public void BossScreenChallengeTakesAHelperAndEnters()
    {
        OpenGuild("{\"guildidx\": 7, \"guildpost\": 4, \"boss_damage\": 300, \"challenge_boss_count\": 1}", BossGuild("{\"uid\": 1001}"));
        Play.Click(kMain + "HasJoinedGuildNode/GuildBossBtn");
        EngineLoop.Run(3);
        Assert.Equal("LV.1 Guild_Boss_106", Text(kBoss + "BossNameLabel"));
        Assert.Equal("50/200", Text(kBoss + "BossNameNode/BossLevelLabel"));
        Assert.Equal("Challenges left: 2/3", Text(kBoss + "LeftChallangeTimesLabel"));
        Assert.Equal("300", Text(kBoss + "MyInfoNode/Damage"));
        Assert.Equal("Fighting: 1", Text(kBoss + "FightingNumsNode/Label"));
        Server.Ins.Push("CP_GUILD_BOSS_STATE", 0, "GuildBossInfo", "{\"fighting_list\": [{\"uid\": 1001}, {\"uid\": 1002}]}");
        EngineLoop.Run(1);
        Assert.Equal("Fighting: 2", Text(kBoss + "FightingNumsNode/Label"));
        Reply("CP_DONATE_GUILD", "ItemList_Response", "{\"list\": [{\"itemidx\": 21, \"templateidx\": 120603006, \"itemnum\": 45}]}");
        Play.Click(kBoss + "DonateBtn");
        EngineLoop.Run(2);
        Play.Click(kRoot + "GuildDonatePanel(Clone)/DragPanel/GuildDonateItem(Clone)/DonateBtn");
        EngineLoop.Run(3);
        TakeAlert();
        Assert.Equal("65/200", Text(kBoss + "BossNameNode/BossLevelLabel"));

        Reply("CP_GET_ROLES", "RoleInfo_List", "{\"list\": [{\"rolename\": \"QnJhbQ==\"}]}");
        Reply("CP_TEAM_HEROS", "HeroList_Response", "{\"list\": [{\"herotid\": 100100002, \"herolv\": 3, \"advlv\": 1, \"quality\": 2}]}");
        Reply("CP_ARENA_ITEMS", "ItemList_Response", "{\"list\": [{\"itemidx\": 40, \"templateidx\": 120102001, \"itemnum\": 1, \"herotid\": 100100002}]}");
        List<RoleList_Request> asked = Sent<RoleList_Request>(NetProtocol.CP_GET_ROLES, () => Play.Click(kBoss + "ChallangeBtn"));
        Assert.Equal(new[] { 1002 }, asked[0].uids);
        PlayerData helper = Guild.m_HelperData;
        RoleData borrowed = helper.choosedRole[0];
        int attack = borrowed.m_AttributeDatas[(int)RoleAttributeDataType.Total]._PropertiesChangeByValue[(int)PropertyType.PT_AttackValue];
        Assert.Equal(new object[] { 1002, "Bram", 100100002, 3, 80 + 8 * 2 + 25 }, new object[] { helper.PlayerId, helper.PlayerName,
            borrowed.heroID, borrowed._Level, attack });

        Mine(100100001);
        List<GuildBossEnter_Request> enter = Sent<GuildBossEnter_Request>(NetProtocol.CP_GUILD_BOSS_ENTER, () => Play.Click(kRoot + "EditRoleQueue(Clone)/StartBtn"));
        Assert.Equal(0, enter[0].bossidx);
        // The level (LevelLogic): the player's hero, then the helper's as its own actor (id + 9000), used once.
        EngineLoop.Run(30);
        Assert.Equal(130022001, Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID);
        Assert.Equal(new[] { 100100001, 100109002 }, Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.ToArray());
        Assert.Equal(new[] { 100100001, 100109002 }, Singleton<GuildBattleMG>.Ins.m_SelfTeam.ConvertAll(r => r.heroID));
        Assert.NotNull(GameObject.Find("SC_Level/SceneManager/Actor100109002"));
        Assert.Null(Guild.m_HelperData);
    }

    // One of the player's heroes, in the player's team.
    private static void Mine(int actor)
    {
        RoleData hero = new RoleData();
        hero.heroID = hero._ConfigId = actor;
        hero._Level = 1;
        hero.SetEvoloveStar(1);
        hero.SetQuality(1, true);
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[actor] = hero;
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Add(hero);
    }

    // The guild boss level as the boss screen starts it (LevelLogic, the player's heroes of those actors), with the
    // result's answer queued.
    private static void EnterGuildLevel(params int[] actors)
    {
        OpenGuild();
        foreach (int actor in actors)
        {
            Mine(actor);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Guild_Boss_Level, 130022001);
        Reply("CP_GUILD_BOSS_RESULT", "ItemList_Response", "{\"list\": [{\"itemidx\": 31, \"templateidx\": 120603006, \"itemnum\": 20}]}");
    }

    // The guild boss result sent while the level runs (at most a minute of play).
    private static List<GuildBossResult_Request> RunToResult(Action act)
    {
        return Sent<GuildBossResult_Request>(NetProtocol.CP_GUILD_BOSS_RESULT, () =>
        {
            act();
            for (int i = 0; i < 1800 && GameObject.Find(kRoot + "LevelVictoryPanelV2(Clone)") == null; i++)
            {
                EngineLoop.Frame();
            }
        });
    }

    // In the guild boss level the countdown runs; once the boss has killed the team the damage the heroes dealt
    // is sent, and the answer's rewards show on the result screen, whose OK goes back to the guild's boss screen.
    [Fact]
    public void GuildLevelSendsTheTeamsDamageAndShowsTheRewards()
    {
        EnterGuildLevel(100100001, 100100002);
        EngineLoop.Run(70);
        Assert.Equal("00:30", Text(kRoot + "LevelInforPanel(Clone)/GuildBossCombatCountLabel"));
        List<GuildBossResult_Request> sent = RunToResult(() => { });
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        int dealt = -combat.m_CombatActorDatas[100100001]._DamageValue - combat.m_CombatActorDatas[100100002]._DamageValue;
        Assert.True(dealt > 0 && combat.m_CombatActorDatas[100100002]._HP == 0);
        Assert.Equal(new[] { dealt, 0, dealt }, new[] { sent[0].my_damage, sent[0].other_player_damage, Guild.myDamage });
        Assert.Equal("Item_GuildHonour", Text(kRoot + "LevelVictoryPanelV2(Clone)/RewardGrid/RewardItem(Clone)/NameLaber"));

        Reply("CP_LOAD_ROLEGUILD", "RoleGuild_Response", "{\"guildidx\": 7, \"guildpost\": 4, \"boss_damage\": 900}");
        Reply("CP_LOAD_GUILDLIST", "GuildList", "{\"list\": [" + kEmber + "]}");
        Reply("CP_LOAD_GUILDMEMBER", "GuildMemberList", kMembers);
        Play.Click(kRoot + "LevelVictoryPanelV2(Clone)/OkBtn");
        EngineLoop.Run(30);
        Assert.Equal("900", Text(kBoss + "MyInfoNode/Damage"));
    }

    // The boss screen's refusals: alone in the fight no helper is asked for; a refused entry starts no level; at the
    // day's limit (the VIP row's UnionBoss) a challenge is refused with its alert and opens no team screen.
    [Fact]
    public void BossChallengeRefusals()
    {
        OpenGuild("{\"guildidx\": 7, \"guildpost\": 4, \"challenge_boss_count\": 2}", BossGuild("{\"uid\": 1001}"));
        Play.Click(kMain + "HasJoinedGuildNode/GuildBossBtn");
        EngineLoop.Run(3);
        Assert.Empty(Sent<RoleList_Request>(NetProtocol.CP_GET_ROLES, () => Play.Click(kBoss + "ChallangeBtn")));
        int level = 0;
        NotificationMG.Callback<int> onStart = id => level = id;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Guild_Boss_Level, onStart);
        Reply("CP_GUILD_BOSS_ENTER", "", "", 5);
        Play.Click(kRoot + "EditRoleQueue(Clone)/StartBtn");
        EngineLoop.Run(3);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Guild_Boss_Level, onStart);
        Assert.Equal(0, level);

        Guild.myGuildInfo.challenge_boss_count = 3;
        Play.Click(kBoss + "ChallangeBtn");
        EngineLoop.Run(2);
        Assert.Equal("210100128", TakeAlert());
        Assert.Null(GameObject.Find(kRoot + "EditRoleQueue(Clone)"));
    }

    // GuildBattleMG's result is a win once the team has no hero left (a death of another id counts then too); a new
    // team starts again.
    [Fact]
    public void GuildBattleWinsWhenTheTeamIsGone()
    {
        EngineLoop.Reset();
        Server.Ins.Clear();
        GuildBattleMG battle = new GuildBattleMG();
        Dictionary<int, object> data = new Dictionary<int, object>();
        data[1] = new[] { new RoleData { heroID = 1 }, new RoleData { heroID = 2 } };
        battle.InitTeamData(data);
        battle.OnActorDie(1);
        battle.OnActorDie(100000);
        Assert.Equal(COMBATRESULT.None, battle.currentCombatState());
        battle.OnActorDie(2);
        Assert.Equal(COMBATRESULT.Win, battle.currentCombatState());
        battle.InitTeamData(data);
        Assert.Equal(new[] { 2, (int)COMBATRESULT.None }, new[] { battle.m_SelfTeam.Count, (int)battle.currentCombatState() });
    }

    // Leaving the guild boss level: only a retreat sends the damage dealt so far (a second later).
    [Fact]
    public void GuildLevelRetreatSendsTheDamage()
    {
        EnterGuildLevel(100100001);
        EngineLoop.Run(60);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Exit_Level, 0, "Pause");
        Assert.Empty(Sent<GuildBossResult_Request>(NetProtocol.CP_GUILD_BOSS_RESULT, () => EngineLoop.Run(20)));
        List<GuildBossResult_Request> sent = RunToResult(() => ClientLogic.Ins.SendEventToLogic(CombatEvent.Exit_Level, 0, "Retreat"));
        ActorData hero = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[100100001];
        Assert.True(hero._HP > 0 && hero._DamageValue < 0);
        Assert.Equal(-hero._DamageValue, sent[0].my_damage);
    }
}
