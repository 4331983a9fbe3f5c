using System.Collections.Generic;
using System.Linq;
using Cmd;
using ProtoBuf;
using GameServer;
using UnityEngine;
using Xunit;

public class FriendTests
{
    internal const string kPanel = "UI Root (2D)/FriendPanel(Clone)/";
    private const string kAlert = "UI Root (2D)/MsgPanel(Clone)/";
    // Praised Cleo today (1 of VIP 1's 5 praises), praised 3 times, the first praise reward taken.
    private const string kPraise = "\"praise_count\": 1, \"bepraise_count\": 3, \"praise_list\": [2003], \"reward_list\": [350000001], "
        + "\"drop_list\": [{\"idx\": 350000002, \"itemid\": 120609001, \"itemnum\": 2}]";

    internal static string Friends(string praise, params string[] names)
    {
        string roles = string.Join(", ", names.Select((n, i) => "{\"uid\": " + (2002 + i) + ", \"rolename\": \"" + n + "\", \"avatar\": 100100001}"));
        return "{\"friend_list\": [" + roles + "]" + (praise == null ? "" : ", " + praise) + "}";
    }

    // From the start (gold, 120 tokens and 3 duel vouchers in the bag) to the friend screen, the friend list
    // answered with friendInfo.
    internal static void OpenFriends(string friendInfo, string energy = "{}")
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", {\"itemidx\": 2, \"templateidx\": 120603002, \"itemnum\": 120}, " + kVoucher);
        EngineLoop.Run(10);
        Server.Ins.Queue("CP_LOAD_FRIEND", 0, "RoleFriendInfo", friendInfo);
        Server.Ins.Queue("CP_LOAD_FRIENDSENERGY", 0, "FriendEnergyData", energy);
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Friend");
        EngineLoop.Run(5);
    }

    internal static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    private static string[] Names()
    {
        return GameObject.Find(kPanel + "FriendGrid").transform.GetComponentsInChildren<FriendItemUILogic>().Select(i => i.Namelabel.text).ToArray();
    }

    private static bool Enabled(string path)
    {
        return GameObject.Find(kPanel + path).GetComponent<UIButton>().isEnabled;
    }

    // The list from the reply; a player found by name is added and a friend deleted, each
    // followed by the list's reload; the rule screen opens.
    [Fact]
    public void FriendScreenListsAddsAndDeletes()
    {
        OpenFriends(Friends(null, "Bob", "Cleo"));
        Assert.Equal(new[] { "Bob", "Cleo" }, Names());

        Server.Ins.Queue("CP_SEEK_ROLE", 0, "SimpleRole_List", "{}");
        Play.Click(kPanel + "AddBtn");
        EngineLoop.Run(2);
        GameObject.Find("UI Root (2D)/FriendAddPanel(Clone)/NameInput").GetComponent<UIInput>().text = "Eve";
        Server.Ins.Queue("CP_FIND_ROLE", 0, "SimpleRole_List", "{\"list\": [{\"uid\": 2005, \"rolename\": \"Eve\"}]}");
        Play.Click("UI Root (2D)/FriendAddPanel(Clone)/SearchBtn");
        EngineLoop.Run(2);
        Server.Ins.Queue("CP_ADD_FRIEND", 0, "", "");
        Server.Ins.Queue("CP_LOAD_FRIEND", 0, "RoleFriendInfo", Friends(null, "Bob", "Cleo", "Dan", "Eve"));
        Play.Click("UI Root (2D)/FriendAddPanel(Clone)/RoleGrid/2005/AddFriendBtn");
        EngineLoop.Run(3);
        Assert.Equal(new[] { "Bob", "Cleo", "Dan", "Eve" }, Names());

        Play.Click(kPanel + "FriendGrid/2003/FriendDelBtn");
        Server.Ins.Queue("CP_DEL_FRIEND", 0, "", "");
        Server.Ins.Queue("CP_LOAD_FRIEND", 0, "RoleFriendInfo", Friends(null, "Bob"));
        Play.Click(kAlert + "OkButton");
        EngineLoop.Run(3);
        Assert.Equal(new[] { "Bob" }, Names());
        Assert.Equal("1", Text(kPanel + "FriendNumLabel"));
        Assert.False(Singleton<DataCenter>.Ins.m_FriendData.isMyFriend(2003));

        Play.Click(kPanel + "RuleBtn");
        EngineLoop.Run(1);
        Assert.Equal("Friend_013", Text("UI Root (2D)/FriendRulePanel(Clone)/rule"));
    }

    // A friend's head shows his team from the server's reply.
    [Fact]
    public void FriendHeadShowsHisTeam()
    {
        OpenFriends(Friends(null, "Bob"));
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [{\"herotid\": 100100002, \"herolv\": 7}]}");
        Play.Click(kPanel + "FriendGrid/2002/HeadBtn");
        EngineLoop.Run(2);
        Assert.Equal("Lv:7", Text("UI Root (2D)/TeamInforPanel(Clone)/HeroGrid/HeroItem(Clone)/HeroLevel"));
    }

    // The log's text (a localization key) follows its type, who sent it and, for a praise, its value.
    [Fact]
    public void FriendLogTextFollowsTypeSenderAndValue()
    {
        OpenFriends(Friends(null, "Bob"));
        string[] logs = { "1, \"from\": 1001", "1, \"from\": 2002", "3, \"from\": 1001", "2, \"from\": 1001, \"val\": 0", "2, \"from\": 2002, \"val\": 1", "4, \"from\": 2002" };
        Server.Ins.Queue("CP_LOAD_FRIEND_LOG", 0, "FriendLog_List", "{\"log_list\": [" + string.Join(", ", logs.Select(l => "{\"time\": 1700000300, \"type\": " + l + "}")) + "]}");
        Play.Click(kPanel + "ReportBtn");
        EngineLoop.Run(3);

        string[] texts = GameObject.Find("UI Root (2D)/FriendReportPanel(Clone)/ReportNode").transform.GetComponentsInChildren<BattleReportItemLogic>().Select(i => i.DescLabel.text).ToArray();
        Assert.Equal(new[] { "Friend_008", "Friend_009", "Friend_015", "Friend_017", "Friend_011", "" }, texts);
    }

    // A name not found and an empty recommendation alert; "no friends yet" empties the list.
    [Fact]
    public void SearchMissesAlertAndNoFriendsEmptiesTheList()
    {
        OpenFriends(Friends(null, "Bob"));
        Play.Click(kPanel + "AddBtn");
        EngineLoop.Run(2);
        Assert.Equal("210000061", Text(kAlert + "Message"));
        Play.Click(kAlert + "OkButton");
        Server.Ins.Queue("CP_FIND_ROLE", (int)SrvErrorCode.SEC_ROLE_NOT_FOUND, "", "");
        Play.Click("UI Root (2D)/FriendAddPanel(Clone)/SearchBtn");
        EngineLoop.Run(2);
        Assert.Equal("210000060", Text(kAlert + "Message"));

        Server.Ins.Queue("CP_LOAD_FRIEND", (int)SrvErrorCode.SEC_FRIENDLIST_NULL, "", "");
        Singleton<GlobalMG>.Ins.m_FriendController.RefreshFriendList();
        EngineLoop.Run(2);
        Assert.Empty(Names());
        Assert.Equal("0", Text(kPanel + "FriendNumLabel"));
    }

    // Energy sent to Bob and the friends' energy collected; Bob praised (one praise less here
    // and on the main scene); the praise rewards drawn again for tokens and the second one taken.
    [Fact]
    public void EnergyAndPraiseFollowTheReplies()
    {
        OpenFriends(Friends(kPraise, "Bob", "Cleo"), "{\"list\": [{\"uid\": 2002}, {\"uid\": 2003}]}");
        Assert.Equal("2", Text(kPanel + "EnergyNumLabel"));
        int now = Singleton<GlobalMG>.Ins.m_TimeMG.getCurrentTime();
        Server.Ins.Queue("CP_GET_FRIENDSENERGY", 0, "FriendEnergy_Response", "{\"uid\": 2002, \"updatetime\": " + now + "}");
        Play.Click(kPanel + "FriendGrid/2002/SendEnergyBtn");
        Server.Ins.Queue("CP_AWARD_FRIENDSENERGY", 0, "ItemList_Response", "{}");
        Play.Click(kPanel + "GetEnergyBtn");
        EngineLoop.Run(2);
        Assert.False(Enabled("FriendGrid/2002/SendEnergyBtn"));
        Assert.Equal("0", Text(kPanel + "EnergyNumLabel"));
        Assert.False(Enabled("GetEnergyBtn"));

        Assert.Equal("4", Text(kPanel + "PraiseNumLabel"));
        Server.Ins.Queue("CP_ROLE_PRAISE", 0, "ItemList_Response", "{}");
        Play.Click(kPanel + "FriendGrid/2002/PraiseBtn");
        EngineLoop.Run(2);
        Assert.False(Enabled("FriendGrid/2002/PraiseBtn"));
        Assert.Equal("3", Text(kPanel + "PraiseNumLabel"));
        Assert.Equal("3", Text(Play.kMainScene + "PraisePoint"));

        Server.Ins.Queue("CP_REFRESH_PRAISE_REWARD", 0, "FriendPraiseDropList", "{\"list\": [{\"idx\": 350000002, \"itemid\": 120609001, \"itemnum\": 4}]}");
        Play.Click(kPanel + "RefreshRewardBtn");
        EngineLoop.Run(2);
        Assert.Equal("110", Text(Play.kMainScene + "Token"));
        Assert.Equal("4", Text(kPanel + "RewardGrid/350000002/ItemNum"));
        Server.Ins.Queue("CP_RECV_PRAISE_REWARD", 0, "ItemList_Response", "{}");
        Play.Click(kPanel + "RewardGrid/350000002");
        EngineLoop.Run(2);
        Assert.NotNull(GameObject.Find(kPanel + "RewardGrid/350000002/HasRewardMark"));
    }

    // The collected energy's award box shows the items the reply awards.
    [Fact]
    public void CollectedEnergyAwardShowsItsItems()
    {
        OpenFriends(Friends(null, "Bob"), "{\"list\": [{\"uid\": 2002}]}");
        Server.Ins.Queue("CP_AWARD_FRIENDSENERGY", 0, "ItemList_Response", "{\"list\": [{\"itemidx\": 10, \"templateidx\": 120603003, \"itemnum\": 10}]}");
        Play.Click(kPanel + "GetEnergyBtn");
        EngineLoop.Run(2);
        Assert.Equal("Item_Energy", Text("UI Root (2D)/AwardPopBox(Clone)/AwardGrid/AwardItem(Clone)/NameLaber"));
        Assert.Equal("10", Text("UI Root (2D)/AwardPopBox(Clone)/AwardGrid/AwardItem(Clone)/NumLabel"));
    }

    // A reward taken shows so; one whose praises are reached can be taken; one short of praises or
    // of VIP level sends nothing (the VIP need alerts). All praises used: no friend can be praised.
    [Fact]
    public void RewardStatesAndPraisesLeftFollowTheRules()
    {
        OpenFriends(Friends("\"praise_count\": 5, \"bepraise_count\": 3, \"reward_list\": [350000001]", "Bob"));
        Assert.NotNull(GameObject.Find(kPanel + "RewardGrid/350000001/HasRewardMark"));
        Assert.NotNull(GameObject.Find(kPanel + "RewardGrid/350000002/RewardEffect"));
        Assert.Equal(Color.grey, GameObject.Find(kPanel + "RewardGrid/350000003/ItemIcon").GetComponent<UITexture>().color);
        Assert.False(Enabled("FriendGrid/2002/PraiseBtn"));
        Assert.Equal("0", Text(Play.kMainScene + "PraisePoint"));

        Play.Click(kPanel + "RewardGrid/350000003");
        Assert.Null(Server.Ins.Receive());
        Assert.Equal("210000058", Text(kAlert + "Message"));

        OpenFriends(Friends("\"bepraise_count\": 0", "Bob"));
        Play.Click(kPanel + "RewardGrid/350000001");
        Assert.Null(Server.Ins.Receive());
        Assert.Null(GameObject.Find(kAlert + "Message"));
    }

    // Praised already, not a friend, energy full: each alerts, and no praise is counted.
    [Theory]
    [InlineData("CP_ROLE_PRAISE", "PraiseBtn", SrvErrorCode.SEC_FRIENDPRAISE_FAILED_PRAISED, "210000063")]
    [InlineData("CP_ROLE_PRAISE", "PraiseBtn", SrvErrorCode.SEC_FRIENDPRAISE_NOT_FIND_FRIEND, "210000064")]
    [InlineData("CP_GET_FRIENDSENERGY", "SendEnergyBtn", SrvErrorCode.SEC_ADD_FRIENDSENERGY_IS_FULL, "210000062")]
    public void RefusedPraiseOrEnergyAlerts(string protocol, string button, SrvErrorCode code, string alert)
    {
        OpenFriends(Friends(kPraise, "Bob"));
        Server.Ins.Queue(protocol, (int)code, "FriendEnergy_Response", "{\"uid\": 2002, \"updatetime\": " + Singleton<GlobalMG>.Ins.m_TimeMG.getCurrentTime() + "}");
        Play.Click(kPanel + "FriendGrid/2002/" + button);
        EngineLoop.Run(2);

        Assert.Equal(alert, Text(kAlert + "Message"));
        Assert.Equal("4", Text(kPanel + "PraiseNumLabel"));
        Assert.Equal(button == "SendEnergyBtn", !Enabled("FriendGrid/2002/SendEnergyBtn"));
    }

    private const string kWin = "UI Root (2D)/LevelVictoryPanelV2(Clone)/";
    private const string kVoucher = "{\"itemidx\": 4, \"templateidx\": 120610001, \"itemnum\": 3}";

    private static RoleData Hero(int actor, int level)
    {
        RoleData role = new RoleData();
        role.heroID = role._ConfigId = actor;
        role._Level = level;
        role.SetEvoloveStar(1);
        role.SetQuality(1, true);
        return role;
    }

    // From the friend screen (a duel voucher in the bag) Bob's challenge button, Bob's team as the challenge's
    // preparation leaves it, then the duel's start (LevelLogic): my ZS at level mine against Bob's ZS at his;
    // the result's reply is queued. The result requests sent are returned as the fight ends. A talent given is my
    // ZS's, learnt.
    private static List<FriendPvPResult_Request> Duel(int mine, int his, int code, string rewards, float time = 0, int talent = 0)
    {
        OpenFriends(Friends(null, "Bob"));
        Play.Click(kPanel + "FriendGrid/2002/ChallangeBtn");
        EngineLoop.Run(2);
        PlayerData bob = new PlayerData();
        bob.PlayerId = 2002;
        bob.PlayerName = "Bob";
        bob.choosedRole.Add(Hero(100100001, his));
        Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer = bob;
        // My hero is one of the player's own, in the team the team screen leaves.
        RoleData me = Hero(100100001, mine);
        if (talent != 0)
        {
            me._skillDatas.SetTalentSkillLevel(talent, 1);
        }
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[me.heroID] = me;
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Add(me);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Challange_Start, 130021001);
        for (int i = 0; i < 20 && GameObject.Find("UI Root (2D)/LevelInforPanel(Clone)/GoChallengePanel") == null; i++)
        {
            EngineLoop.Frame();
        }
        Assert.Equal("Bob", Text("UI Root (2D)/LevelInforPanel(Clone)/GoChallengePanel/VsInfo/OffSet/Target/target"));
        EngineLoop.Run(1);
        if (time > 0)
        {
            Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = time;
        }

        List<FriendPvPResult_Request> sent = new List<FriendPvPResult_Request>();
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_FRIEND_PVP_RESULT, e => sent.Add(((byte[])EventData.Third(e)).Deserialize<FriendPvPResult_Request>()));
        Server.Ins.Queue("CP_FRIEND_PVP_RESULT", code, "ItemList_Response", rewards);
        for (int i = 0; i < 1800 && sent.Count == 0; i++)
        {
            EngineLoop.Frame();
        }
        EngineLoop.Run(2);
        return sent;
    }

    private const string kReward = "{\"list\": [{\"itemidx\": 9, \"templateidx\": 110100001, \"itemnum\": 2}]}";

    // The duel won: the result (won, Bob, its stars, its time) goes to the server, whose rewards show on the
    // win screen and cost a voucher; OK leaves the level for the friend screen.
    [Fact]
    public void FriendDuelWonShowsTheServersRewardsAndReturns()
    {
        FriendPvPResult_Request sent = Duel(5, 1, 0, kReward).Single();
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        Assert.Equal(new[] { (int)COMBATRESULT.Win, 2002, 3, combat.secondUsed }, new[] { sent.result, sent.targetuid, sent.appraise, sent.costtime });
        Assert.True(combat.isWon);
        Assert.Equal("3/3", Text(kWin + "StarLabel"));
        Assert.Equal("ItemName_Potion", Text(kWin + "RewardGrid/RewardItem(Clone)/NameLaber"));
        Assert.Equal(2, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120610001));

        Server.Ins.Queue("CP_LOAD_FRIEND", 0, "RoleFriendInfo", Friends(null, "Bob"));
        Play.Click(kWin + "OkBtn");
        EngineLoop.Run(10);
        Assert.Equal(GameState.MENU_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Assert.NotNull(GameObject.Find(kPanel + "FriendGrid/2002"));
    }

    // The duel is played in auto mode: my ZS casts its learnt execute (a special skill) once its cool is over;
    // its listener then takes all of the life a hit leaves at 30% or less, which wins a duel of equals.
    [Fact]
    public void DuelWonByTheExecuteCastInPlay()
    {
        Assert.Equal((int)COMBATRESULT.Win, Duel(3, 3, 0, kReward, 0, 190000003).Single().result);
    }

    // My hero falls, or the clock runs out first: lost, the lose screen, and no reward keeps the voucher. A refused
    // result only logs: no screen, no voucher taken.
    [Theory]
    [InlineData(1, 5, 0, 0, COMBATRESULT.Lose)]
    [InlineData(5, 1, 0, 1, COMBATRESULT.Lose)]
    [InlineData(5, 1, 11, 0, COMBATRESULT.Win)]
    public void DuelLostTimedOutOrRefused(int mine, int his, int code, float time, COMBATRESULT result)
    {
        Assert.Equal((int)result, Duel(mine, his, code, code == 0 ? "{}" : kReward, time).Single().result);
        Assert.Equal(result == COMBATRESULT.Lose, GameObject.Find("UI Root (2D)/LevelLosePanel(Clone)") != null);
        Assert.Null(GameObject.Find(kWin + "OkBtn"));
        Assert.Equal(3, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120610001));
    }
}
