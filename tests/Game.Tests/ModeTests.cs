using System.Collections.Generic;
using System.Linq;
using Cmd;
using GameServer;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class ModeTests
{
    private const string kRoot = "UI Root (2D)/";
    private const string kArcade = kRoot + "ArcadePanel(Clone)/";
    private const string kBoss = kRoot + "WorldBossPanel(Clone)/";
    private const string kYuanzheng = kRoot + "YuanzhengPanel(Clone)/";
    private const string kStore = kRoot + "YuanzhengStorePanel(Clone)/";
    private const string kAlert = kRoot + "MsgPanel(Clone)/Message";
    private const string kQueue = kRoot + "EditYuanzhengRoleQueue(Clone)/";
    private const string kTalents = "\"tid_1\": 190000001, \"tid_2\": 190000002, \"tid_3\": 190000003, \"tid_4\": 190000004";
    // The role's heroes: a ZS at level 3 and an FS at level 1.
    private const string kHeroes = "{\"list\": [{\"herotid\": 100100001, \"herolv\": 3, \"advlv\": 1, \"quality\": 2, " + kTalents
        + "}, {\"herotid\": 100100002, \"herolv\": 1, \"advlv\": 1, " + kTalents + "}]}";
    private const string kFloor5 = "{\"templateidx\": 130004005, \"highestidx\": 130004006, \"score\": 350, \"resetcount\": 1, \"buyreset\": 1}";

    // From the start to the main scene on VIP 4 (arcade resets 2 + 3 to buy, 3 world boss attempts),
    // with 100 expedition tokens; the main menu's loads take the arcade's data. The modes' managers start afresh.
    private static void ToMainScene(string arcade = kFloor5)
    {
        Singleton<ArcadeMG>.Depose();
        Singleton<WorldBossMG>.Depose();
        Singleton<YuanzhengMG>.Depose();
        Play.Boot();
        Reply("CP_LOAD_TOWER", "ProGrd_Response", arcade);
        Play.EnterGame(Play.kGold + ", {\"itemidx\": 4, \"templateidx\": 120603005, \"itemnum\": 100}");
        EngineLoop.Run(10);
        Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel = 4;
    }

    private static void Reply(string protocol, string type, string json, int code = 0)
    {
        Server.Ins.Queue(protocol, code, type, json);
    }

    private static void Tap(string path, int frames = 3)
    {
        Play.Click(path);
        EngineLoop.Run(frames);
    }

    private static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    // The arcade screen shows the server's floor, points and resets; the rank list finds the player's
    // place; a sweep's reward is kept and the data asked again moves the screen to the next floor, its spinner gone.
    [Fact]
    public void ArcadeScreenRankAndSweep()
    {
        ToMainScene();
        Reply("CP_LOAD_TOWER", "ProGrd_Response", kFloor5);
        Tap(Play.kMainScene + "Shilianchang", 5);
        Assert.Equal("Floor 5", Text(kArcade + "RightNodeLogic/LevelNameLabel"));
        Assert.Equal("Points: 350", Text(kArcade + "LeftNodeLogic/ArcadeCreditLabel"));
        Assert.Equal("3/4", Text(kArcade + "RightNodeLogic/ResetTimeLabel"));
        Assert.Equal("Item_ArcadeChest", Text(kArcade + "RightNodeLogic/AwardItems/AwardItem1/NameLaber"));

        Reply("CP_PROGRD_RANK", "RankingList", "{\"list\": [{\"ranking\": 1, \"rolename\": \"Bran\", \"templateidx\": 130004025}, "
            + "{\"ranking\": 2, \"rolename\": \"Aria\", \"templateidx\": 130004006}]}");
        Tap(kArcade + "LeftNodeLogic/WorldRankBtn");
        Assert.Equal("Rank: 2", Text(kArcade + "LeftNodeLogic/ArcadeCurrentRankLabel"));
        Assert.Equal("25", Text(kRoot + "ArcadeRankPanel(Clone)/m_Grid/RankingItem(Clone)/m_Hurt"));

        Reply("CP_ENTER_PROGRD", "", "");
        Reply("CP_PROGRD_RESULT", "ItemList_Response", "{\"list\": [{\"itemidx\": 9, \"templateidx\": 120701001, \"itemnum\": 2}]}");
        Reply("CP_LOAD_TOWER", "ProGrd_Response", "{\"templateidx\": 130004006, \"highestidx\": 130004006, \"score\": 400}");
        Tap(kArcade + "RightNodeLogic/WipeOutBtn", 5);
        Assert.Equal(120701001, Singleton<ArcadeMG>.Ins._ArcadeRewardItems.list[0].templateidx);
        Assert.Equal("Floor 6", Text(kArcade + "RightNodeLogic/LevelNameLabel"));
        Assert.Null(GameObject.Find(kRoot + "WaitProBar(Clone)"));
    }

    // The arcade's buttons check before asking: a floor not cleared can't be swept, VIP 4 has no one-key
    // sweep, no free reset left asks to buy one at the set gold, none to buy either refuses.
    [Theory]
    [InlineData("WipeOutBtn", 130004007, 1, 1, "210000084")]
    [InlineData("WipeOutOneKeyBtn", 130004005, 1, 1, "210000133")]
    [InlineData("ResetBtn", 130004005, 0, 1, "210000123")]
    [InlineData("ResetBtn", 130004005, 0, 0, "210000124")]
    public void ArcadeButtonsRefuse(string button, int floor, int resets, int buyable, string alert)
    {
        ToMainScene("{\"templateidx\": " + floor + ", \"highestidx\": 130004006, \"resetcount\": " + resets + ", \"buyreset\": " + buyable + "}");
        Tap(Play.kMainScene + "Shilianchang", 5);
        Tap(kArcade + "RightNodeLogic/" + button);
        Assert.Equal(alert, Text(kAlert));
    }

    // One of the player's heroes, in the player's team, for LevelLogic to take into the mode's level.
    private static void Hero()
    {
        RoleData hero = new RoleData();
        hero.heroID = hero._ConfigId = 100100001;
        hero._Level = 1;
        hero.SetEvoloveStar(1);
        hero.SetQuality(1, true);
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[hero.heroID] = hero;
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Add(hero);
    }

    private static void RunUntil(System.Func<bool> done)
    {
        for (int i = 0; i < 1800 && !done(); i++)
        {
            EngineLoop.Frame();
        }
        Assert.True(done());
    }

    // A floor the server lets in starts from the team screen with the arcade's line-up (the player's heroes); its
    // level (preloaded as the world boss's) is won, its result goes to the arcade, whose reward brings the result screen:
    // the set score counts up from 0 and the run's items come in (a tap before both are done is not taken); a tap then
    // leaves for the arcade screen.
    [Fact]
    public void ArcadeRunCountsItsScoreUp()
    {
        ToMainScene();
        Hero();
        Reply("CP_LOAD_TOWER", "ProGrd_Response", kFloor5);
        Tap(Play.kMainScene + "Shilianchang", 5);
        Reply("CP_ENTER_PROGRD", "", "");
        Tap(kArcade + "RightNodeLogic/EnterBtn");
        Tap(kRoot + "EditRoleQueue(Clone)/StartBtn", 0);
        RunUntil(() => GameObject.Find("PreLoad") != null);
        Assert.NotNull(GameObject.Find("PreLoad").GetComponent<WorldBossLevelPreLoad>());
        Assert.Equal(130004005, Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID);

        Reply("CP_PROGRD_RESULT", "ItemList_Response", "{\"list\": [{\"itemidx\": 120701001, \"templateidx\": 120701001, \"itemnum\": 2}]}");
        RunUntil(() => GameObject.Find(kRoot + "ArcadeResultCalculatePanel(Clone)") != null);
        EngineLoop.Run(15);
        string score = Text(kRoot + "ArcadeResultCalculatePanel(Clone)/RewardScoreLabel");
        Assert.NotEqual("Score: 100", score);
        Assert.StartsWith("Score: ", score);
        Tap(kRoot + "ArcadeResultCalculatePanel(Clone)", 1);
        EngineLoop.Run(30);
        Assert.Equal("Score: 100", Text(kRoot + "ArcadeResultCalculatePanel(Clone)/RewardScoreLabel"));
        Assert.Equal("Item_ArcadeChest", Text(kRoot + "ArcadeResultCalculatePanel(Clone)/RweardItemsRoot/LevelItemSlot(Clone)/NameLaber"));

        Reply("CP_LOAD_TOWER", "ProGrd_Response", kFloor5);
        Tap(kRoot + "ArcadeResultCalculatePanel(Clone)", 10);
        Assert.Equal(GameState.MENU_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Assert.Equal("Floor 5", Text(kArcade + "RightNodeLogic/LevelNameLabel"));
    }

    // From the main menu's start-time query to the world boss panel: start and end are set around now.
    private static void OpenWorldBoss(int startFromNow, int endFromNow, int selfCode = 0)
    {
        ToMainScene();
        int now = TimeMG.Instance().getCurrentTime();
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo = new Cmd.WorldBossInfo { templateidx = 150001001, starttime = now + startFromNow, endtime = now + endFromNow };
        Reply("CP_SELF_WORLDBOSS", "WorldBossRole", "{\"count\": 1}", selfCode);
        Tap(Play.kMainScene + "WorldBoss", 2);
    }

    // Inside the window the panel shows the attempts; the ranking lists the entries; entering asks the
    // server and starts the boss's level (preloaded as the world boss's); its end's result screen counts the
    // damage up and lays out the rewards; a tap leaves for the main scene.
    [Fact]
    public void WorldBossPanelRankingEnterAndResult()
    {
        OpenWorldBoss(-100, 3600);
        Assert.Equal("1/3", Text(kBoss + "m_LabelChallenge"));

        Reply("CP_RANK_WORLDBOSS", "BossRoleList", "{\"list\": [{\"index\": 1, \"totaldamage\": 90000, \"rolename\": \"Bran\"}, "
            + "{\"index\": 2, \"totaldamage\": 5000, \"rolename\": \"Aria\"}]}");
        Tap(kBoss + "RankingBtn");
        Assert.Equal(2, GameObject.Find(kRoot + "WorldBossRankingPanel(Clone)/m_Grid").transform.childCount);
        Assert.Equal("[FF8C00]Bran[-]", Text(kRoot + "WorldBossRankingPanel(Clone)/m_Grid/RankingItem(Clone)/m_Name1"));

        Hero();
        Reply("CP_ENTER_WORLDBOSS", "WorldBossInfo", "{\"templateidx\": 150001001, \"toweridx\": 130016001, \"currenthp\": 780000}");
        Tap(kBoss + "ChallengeBtn");
        Tap(kRoot + "EditRoleQueue(Clone)/StartBtn", 1);
        Assert.Equal(780000, Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.currenthp);
        RunUntil(() => GameObject.Find("PreLoad") != null);
        Assert.NotNull(GameObject.Find("PreLoad").GetComponent<WorldBossLevelPreLoad>());

        // The fight's end (the boss's 600 life taken) sends the heroes' hits; the answer brings the result screen.
        // A reward's item id is its itemidx, as the result screens read it.
        Reply("CP_RESULT_WORLDBOSS", "ItemList_Response", "{\"list\": [{\"itemidx\": 120701001, \"templateidx\": 120701001, \"itemnum\": 2}]}");
        RunUntil(() => GameObject.Find(kRoot + "WorldBossResultCalculatePanel(Clone)") != null);
        int damage = -Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[100100001]._DamageValue;
        Assert.True(damage >= 600);
        EngineLoop.Run(45);
        Assert.Equal("Damage: " + damage, Text(kRoot + "WorldBossResultCalculatePanel(Clone)/BossDamageLabel"));
        Assert.Equal("Item_ArcadeChest", Text(kRoot + "WorldBossResultCalculatePanel(Clone)/RweardItemsRoot/LevelItemSlot(Clone)/NameLaber"));
        Tap(kRoot + "WorldBossResultCalculatePanel(Clone)", 10);
        Assert.NotNull(GameObject.Find(Play.kMainScene));
    }

    // The window is inclusive at both ends: at its first and last second the challenge opens the team screen,
    // a second before or after it the closed alert shows.
    [Theory]
    [InlineData(0, 3600, true)]
    [InlineData(-3600, 0, true)]
    [InlineData(1, 3600, false)]
    [InlineData(-3600, -1, false)]
    public void WorldBossWindowIsInclusive(int startFromNow, int endFromNow, bool open)
    {
        OpenWorldBoss(-10, 10);
        int now = TimeMG.Instance().getCurrentTime();
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime = now + startFromNow;
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime = now + endFromNow;
        GameObject.Find(kBoss.TrimEnd('/')).SendMessage("OnClickChallenge");
        EngineLoop.Run(1);
        Assert.Equal(open, GameObject.Find(kRoot + "EditRoleQueue(Clone)") != null);
        Assert.Equal(!open, GameObject.Find(kAlert) != null);
    }

    // A nonzero result code drops the self-boss reply: no panel, the old record kept; the attempts at the
    // VIP limit refuse the challenge.
    [Fact]
    public void WorldBossRefusals()
    {
        OpenWorldBoss(-100, 3600, 11092);
        Assert.Null(GameObject.Find(kBoss));
        Assert.Null(Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole);

        Reply("CP_SELF_WORLDBOSS", "WorldBossRole", "{\"count\": 3}");
        Tap(Play.kMainScene + "WorldBoss", 2);
        Tap(kBoss + "ChallengeBtn");
        Assert.Equal("210000122", Text(kAlert));
        Assert.Null(GameObject.Find(kRoot + "EditRoleQueue(Clone)"));
    }

    // The tower info sets the floor and resets; a hero without a life record is whole; the store buys
    // for tokens, a refresh costs Initial + Step per refresh made up to Peak; the reset starts again.
    [Fact]
    public void ExpeditionScreenStoreAndReset()
    {
        ToMainScene();
        Reply("CP_TOWER_LOAD_EXPEDITION", "ExpeditionTowerInfo", "{\"curr_toweridx\": 130019002, \"reset_count\": 1, "
            + "\"my_hero_state\": [{\"heroid\": 100100001, \"hp\": 400}], \"enemy_hero_state\": [{\"heroid\": 100100002}]}");
        Tap(Play.kMainScene + "Yuanzheng", 5);
        Assert.Equal("3 / 5", Text(kYuanzheng + "CombatDetailsLabel"));
        Assert.Equal("Resets left: 1", Text(kYuanzheng + "leftTimesLabel"));
        Assert.Equal(400, Singleton<YuanzhengMG>.Ins.getHeroHpById(100100001));
        Assert.Equal(YuanzhengMG.FullHp, Singleton<YuanzhengMG>.Ins.getHeroHpById(100100002));
        Assert.Equal(0, Singleton<YuanzhengMG>.Ins.getEnemyHeroHpById(100100002));

        Reply("CP_LOAD_ARENASHOP", "AshopData", "{\"expedition_upcount\": 3}");
        Tap(kYuanzheng + "exchangeBtn", 5);
        Assert.Equal("Refresh for 25", Text(kStore + "CostLaber"));
        Reply("CP_BUY_EXPEDITION_SHOPITEM", "ItemList_Response", "{\"list\": [{\"itemidx\": 10, \"templateidx\": 120701001, \"itemnum\": 1}]}");
        Tap(kStore + "DragPanel/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/ItemColumn1/Button");
        Tap(kRoot + "MsgPanel(Clone)/OkButton");
        Assert.Equal("70", Text(kStore + "HonoursLaber"));
        Assert.Equal("70", Text(kYuanzheng + "yuanzhengItem"));
        Reply("CP_MANUALUP_EXPEDITION_SHOP", "AshopData", "{\"expedition_upcount\": 4}");
        Tap(kStore + "RefreshBtn");
        Assert.Equal("45", Text(kStore + "HonoursLaber"));
        Assert.Equal("Refresh for 30", Text(kStore + "CostLaber"));
        Tap(kStore + "closeBtn");

        Reply("CP_TOWER_RESET_EXPEDITON", "ExpeditionTowerInfo", "{\"reset_count\": 0}");
        Tap(kYuanzheng + "restartBtn");
        Tap(kRoot + "MsgPanel(Clone)/OkButton", 5);
        Assert.Equal("1 / 5", Text(kYuanzheng + "CombatDetailsLabel"));
        Assert.Equal(YuanzhengMG.FullHp, Singleton<YuanzhengMG>.Ins.getHeroHpById(100100001));
        Tap(kYuanzheng + "restartBtn");
        Assert.Equal("210000138", Text(kAlert));
    }

    // The floor map shows each floor's stars and lock from the level data; a reset relocks the floors but
    // floor 1, whose tap asks its opponent's team again.
    [Fact]
    public void ExpeditionResetReopensFloorOne()
    {
        ToMainSceneWithHeroes("{\"list\": [{\"toweridx\": 130019000, \"star\": 2}]}", "");
        Reply("CP_TOWER_LOAD_EXPEDITION", "ExpeditionTowerInfo", "{\"curr_toweridx\": 130019001, \"reset_count\": 1}");
        Tap(Play.kMainScene + "Yuanzheng", 5);
        Assert.Equal("2/3", Text(kYuanzheng + "LevelNode/Node 1/StarLabel"));
        Assert.False(Shown(kYuanzheng + "LevelNode/Node 2/LockSprite"));
        Assert.True(Shown(kYuanzheng + "LevelNode/Node 3/LockSprite"));

        Reply("CP_TOWER_RESET_EXPEDITON", "ExpeditionTowerInfo", "{\"enemy_player_list\": [3001]}");
        Tap(kYuanzheng + "restartBtn");
        Tap(kRoot + "MsgPanel(Clone)/OkButton", 5);
        Assert.False(Shown(kYuanzheng + "LevelNode/Node 1/LockSprite"));
        Assert.True(Shown(kYuanzheng + "LevelNode/Node 2/LockSprite"));
        Reply("CP_TEAM_HEROS", "HeroList_Response", "{\"list\": [{\"herotid\": 100100002}]}");
        Tap(kYuanzheng + "LevelNode/Node 1", 5);
        Assert.Equal("ActorName_FS", Text(kQueue + "EnemyOutFightHerosGridLayer/HeroAvatarSlot1/HeroName"));
    }

    // A store good dearer than the tokens left is refused before any request.
    [Fact]
    public void ExpeditionStoreRefusesShortTokens()
    {
        ToMainScene();
        Reply("CP_TOWER_LOAD_EXPEDITION", "ExpeditionTowerInfo", "{\"curr_toweridx\": 130019002}");
        Tap(Play.kMainScene + "Yuanzheng", 5);
        Reply("CP_LOAD_ARENASHOP", "AshopData", "{}");
        Tap(kYuanzheng + "exchangeBtn", 5);
        Reply("CP_BUY_EXPEDITION_SHOPITEM", "ItemList_Response", "{\"list\": [{\"itemidx\": 10, \"templateidx\": 120701002, \"itemnum\": 2}]}");
        Tap(kStore + "DragPanel/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/ItemColumn1/Button");
        Tap(kStore + "DragPanel/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/ItemColumn2/Button");
        Tap(kRoot + "MsgPanel(Clone)/OkButton");
        Assert.Equal("70", Text(kStore + "HonoursLaber"));
        Assert.Equal("210100101", Text(kAlert));
    }

    // The tower reset's answer: the two maze floors go to the maze screen, others to level select, a
    // refusal always to level select.
    [Theory]
    [InlineData(130200001, 0, "maze", true)]
    [InlineData(130001001, 0, "select", true)]
    [InlineData(130200002, 5, "select", false)]
    public void TowerResetGoesToItsScreen(int level, int code, string screen, bool ok)
    {
        ToMainScene();
        string heard = null;
        bool result = !ok;
        NotificationMG.Callback<bool> onMaze = b => { heard = "maze"; result = b; };
        NotificationMG.Callback<bool> onSelect = b => { heard = "select"; result = b; };
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Brave_Maze_Reset, onMaze);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Level_Select_Reset_Level, onSelect);
        Reply("CP_TOWER_RESET", "", "", code);
        Singleton<GlobalMG>.Ins.m_LevelControl.ResetOneLevel(level, b => { });
        EngineLoop.Run(2);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Brave_Maze_Reset, onMaze);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Level_Select_Reset_Level, onSelect);
        Assert.Equal(screen, heard);
        Assert.Equal(ok, result);
    }

    // The mines' counters from the server land in DataCenter's AbyssMineUiData; a refused load keeps them.
    [Fact]
    public void MinesLoadIntoTheirData()
    {
        ToMainScene();
        Server.Ins.Push("CP_LOAD_MINES", 0, "Mine_Response", "{\"element\": 12, \"gold1time\": 3600, \"gold10time\": 7200, \"tokentime\": 10800}");
        EngineLoop.Run(2);
        Server.Ins.Push("CP_LOAD_MINES", 1, "Mine_Response", "{\"element\": 99}");
        EngineLoop.Run(2);
        AbyssMineUiData mine = Singleton<DataCenter>.Ins.mAbyssMineUiData;
        Assert.Equal(new[] { 12, 3600, 7200, 10800 }, new[] { mine.digElementNum, mine.gold1time, mine.gold10time, mine.tokentime });
    }

    // From the start with the role's heroes (and the levels passed, the bag's items) to the main scene.
    private static void ToMainSceneWithHeroes(string passed, string items)
    {
        Singleton<YuanzhengMG>.Depose();
        Play.Boot();
        Reply("CP_TEAM_HEROS", "HeroList_Response", kHeroes);
        Reply("CP_LOAD_LEVEL", "TowerList_Response", passed);
        Play.EnterGame(Play.kGold + items);
        EngineLoop.Run(10);
    }

    private static bool Shown(string path)
    {
        return GameObject.Find(path) != null;
    }

    // The list's row of heroes (the ZS first: higher level), a tap on its slot n.
    private const string kListSlot = kQueue + "HasHeroPanel/GridLayer/HeroAvatarsItem(Clone)0/HeroAvatarSlot";

    // An open floor's tap asks its opponent (the tower info's, by floor) for his team, and the team screen shows the
    // expedition's team (the player's heroes, the fallen FS left out) and both sides' capacity; a tap in the list takes a
    // hero out or puts it back (not the fallen), an empty team is refused, and start sends every hero's attributes, whose
    // answer begins the floor's level: my ZS and his each with the life it kept (400 of 600, 500 of 700).
    [Fact]
    public void ExpeditionTeamScreenEditsTheTeam()
    {
        ToMainSceneWithHeroes("{\"list\": [{\"toweridx\": 130019000}]}", "");
        Reply("CP_TOWER_LOAD_EXPEDITION", "ExpeditionTowerInfo", "{\"curr_toweridx\": 130019001, \"enemy_player_list\": [2001, 2002], "
            + "\"my_hero_state\": [{\"heroid\": 100100002}, {\"heroid\": 100100001, \"hp\": 400}], \"enemy_hero_state\": [{\"heroid\": 100100001, \"hp\": 500}]}");
        Tap(Play.kMainScene + "Yuanzheng", 5);
        List<byte[]> sent = new List<byte[]>();
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_TEAM_HEROS, e => sent.Add((byte[])EventData.Third(e)));
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_FTCAP_HEROS, e => sent.Add((byte[])EventData.Third(e)));
        Tap(kYuanzheng + "LevelNode/Node 3");
        Assert.Empty(sent);
        Reply("CP_TEAM_HEROS", "HeroList_Response", "{\"list\": [{\"herotid\": 100100001, \"herolv\": 5}]}");
        Tap(kYuanzheng + "LevelNode/Node 2", 5);
        Assert.Equal(2002, sent.Single().Deserialize<RoleUid_Request>().uid);

        Dictionary<int, RoleData> mine = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas;
        Assert.Equal("ActorName_ZS", Text(kQueue + "outFightHerosGridLayer/HeroAvatarSlot1/HeroName"));
        Assert.False(Shown(kQueue + "outFightHerosGridLayer/HeroAvatarSlot2"));
        Assert.True(Shown(kListSlot + "2/GrayTexture"));
        Assert.Equal(mine[100100001].fightingCapacity.ToString(), Text(kQueue + "FCLabel"));
        Assert.Equal(Singleton<DataCenter>.Ins.enemyPlayer.choosedRole[0].fightingCapacity.ToString(), Text(kQueue + "EnemyCapacityLabel"));
        Assert.Equal("ActorName_ZS", Text(kQueue + "EnemyOutFightHerosGridLayer/HeroAvatarSlot1/HeroName"));

        Tap(kListSlot + "1", 20);
        Tap(kListSlot + "2");
        Assert.Empty(Singleton<DataCenter>.Ins.choosedRole);
        Tap(kQueue + "StartBtn");
        Assert.Equal("210100003", Text(kAlert));
        Tap(kRoot + "MsgPanel(Clone)/OkButton");

        Tap(kListSlot + "1");
        Assert.Equal("ActorName_ZS", Text(kQueue + "outFightHerosGridLayer/HeroAvatarSlot1/HeroName"));
        Reply("CP_FTCAP_HEROS", "", "");
        Tap(kQueue + "StartBtn");
        HeroFtCapList attributes = sent[1].Deserialize<HeroFtCapList>();
        Assert.Equal(new[] { 100100001, 100100002 }, attributes.list.Select(h => h.heroid));
        Assert.Equal(mine[100100001].m_AttributeDatas[8]._PropertiesChangeByValue[3], attributes.list[0].attack);
        RunUntil(() => SceneManager.Ins != null && SceneManager.Ins.CurrentRoom == 1);
        Assert.Equal(130019001, Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID);
        Assert.Equal(new[] { 100100001 }, Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds);
        Assert.Equal(new[] { 240, 350 }, Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Values.Select(a => a._HP));
    }

    // The challenged friend's team (CP_TEAM_HEROS as the friend's battle) makes him the opponent on the team screen,
    // with his name and the duel vouchers in the bag; start begins the duel's level.
    [Fact]
    public void FriendChallengeOpensTheTeamScreen()
    {
        ToMainSceneWithHeroes("{}", ", {\"itemidx\": 4, \"templateidx\": 120610001, \"itemnum\": 3}");
        Reply("CP_LOAD_FRIEND", "RoleFriendInfo", FriendTests.Friends(null, "Bob"));
        Tap(Play.kMainScene + "HorizontalMoveContent/Friend", 5);
        Reply("CP_TEAM_HEROS", "HeroList_Response", "{\"list\": [{\"herotid\": 100100002, \"herolv\": 5}]}");
        Tap(FriendTests.kPanel + "FriendGrid/2002/ChallangeBtn", 20);
        Assert.Equal("Bob", Text(kQueue + "EnemyName"));
        Assert.Equal("3", Text(kQueue + "FriendChallangeVoucherNode/Label"));
        Assert.Equal("ActorName_FS", Text(kQueue + "EnemyOutFightHerosGridLayer/HeroAvatarSlot1/HeroName"));

        // My FS out, then start: the duel's level, my ZS against his FS.
        Tap(kListSlot + "2");
        Reply("CP_FTCAP_HEROS", "", "");
        Tap(kQueue + "StartBtn");
        RunUntil(() => SceneManager.Ins != null && SceneManager.Ins.CurrentRoom == 1);
        Assert.Equal(130021001, Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID);
        Assert.Equal(new[] { 100100001, 100100002 }, Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Keys);
    }
}
