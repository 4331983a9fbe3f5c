using System.Collections.Generic;
using GameServer;
using UnityEngine;
using Xunit;

public class LevelTests
{
    private const string kPanel = "UI Root (2D)/LevelPanel(Clone)/";
    private const string kFloor = kPanel + "FloorRoot/130100001(Clone)/";
    private const string kScene = "SC_Level/SceneManager/";
    private const string kEnergy = "{\"itemidx\": 3, \"templateidx\": 120603003, \"itemnum\": 60}";

    private static string Label(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    // The casts the AI and the actors hand to the level's logic: caster, skill.
    public class CastProbe : iCombatLogic
    {
        public List<int[]> m_Casts = new List<int[]>();

        public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
        {
            if (eventName == CombatEvent.Actor_AI_Cast_Skill)
            {
                m_Casts.Add(new[] { targetid, (int)((CombatEventData)data).m_SecondObject });
            }
            return false;
        }
    }

    private static ActorData Actor(int uid)
    {
        return Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
    }

    private static CombatData Combat
    {
        get { return Singleton<DataCenter>.Ins.m_CombatData; }
    }

    // The player's heroes of those actors (ids from 1), as the hero load leaves them, in the team.
    private static void Heroes(params int[] actors)
    {
        for (int i = 0; i < actors.Length; i++)
        {
            RoleData hero = new RoleData();
            hero.heroID = i + 1;
            hero._ConfigId = actors[i];
            hero._Level = 1;
            hero.SetEvoloveStar(1);
            hero._skillDatas.GetAllTalentSkills()[190000001] = new RoleTalentSkillData { CurrentLevel = 1 };
            hero.SetQuality(1, true);
            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[i + 1] = hero;
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Add(hero);
        }
    }

    // From the start (60 energy) into the level with those heroes: the level chosen and started (LevelLogic), the
    // entry let in.
    private static void EnterLevel(int levelId, params int[] actors)
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", " + kEnergy);
        Heroes(actors);
        Server.Ins.Queue("CP_ENTER_TOWER", 0, "", "");
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Level, Singleton<DataCenter>.Ins.m_LevelData.levelInfos[levelId], (GameObject)null);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Level_Btn);
        RunUntil(() => SceneManager.Ins != null && SceneManager.Ins.CurrentRoom == 1);
    }

    // Frames until the condition holds (at most a minute of play).
    private static void RunUntil(System.Func<bool> done)
    {
        for (int i = 0; i < 1800 && !done(); i++)
        {
            EngineLoop.Frame();
        }
        Assert.True(done());
    }

    // The level screen from the menu, the server's passed first level with 2 stars, 60 energy.
    private static void OpenLevels()
    {
        Play.Boot();
        Server.Ins.Queue("CP_LOAD_LEVEL", 0, "TowerList_Response", "{\"list\": [{\"toweridx\": 130000001, \"star\": 2, \"times\": 1}]}");
        Play.EnterGame(Play.kGold + ", " + kEnergy);
        EngineLoop.Run(10);
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Level");
        EngineLoop.Run(2);
    }

    // The level entry requests the start sends.
    private static int EntriesAsked(string start)
    {
        int asked = 0;
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_TOWER, e => asked++);
        Play.Click(start);
        EngineLoop.Run(2);
        return asked;
    }

    // The level screen from the menu: the server's passed level has its stars and opens the next; the next
    // chosen shows its name, cost and reward, and its start asks nothing while its cost (80) is more than the
    // energy (60); a locked one or the empty map chooses nothing.
    [Fact]
    public void LevelScreenShowsServerStarsAndTheChosenLevel()
    {
        OpenLevels();

        Assert.Equal("2/3", Label(kFloor + "Node 1/StarLabel"));
        Assert.Equal("2/27", Label(kPanel + "FloorStarLabel"));
        Assert.NotNull(GameObject.Find(kFloor + "Node 3/LockSprite"));
        Play.Click(kFloor + "Node 3");
        Assert.Null(GameObject.Find(kPanel + "StartBtn"));
        Play.Click(kFloor + "Node 2");
        Assert.Equal("LevelName_1_2", Label(kPanel + "LevelNameLabel"));
        Assert.Equal("80", Label(kPanel + "CostLabel"));
        Assert.Equal("ItemName_Potion", Label(kPanel + "RewardGrid/RewardItem(Clone)/NameLaber"));
        Assert.Equal(0, EntriesAsked(kPanel + "StartBtn"));
        Assert.Equal(GameState.MENU_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Play.Click(kPanel + "FloorRoot");
        Assert.Null(GameObject.Find(kPanel + "StartBtn"));
    }

    // The first level started from the level screen: a refused entry (11081) shows its alert; let in, the
    // level state starts and the entry costs 30% of its energy (6: 2). The heroes clear the first room (a goblin's dropped item is picked up by the hero beside it a second
    // after it falls, before its time is out), the arrow brings the boss's room (its hits lower the hero's blood
    // bar), its death sends the result, whose answer shows the stars and rewards; OK goes back to the level
    // screen, where the level has its stars.
    [Fact]
    public void LevelRunsRoomByRoomToItsResult()
    {
        OpenLevels();
        Heroes(100100001, 100100002);
        Play.Click(kFloor + "Node 1");
        Server.Ins.Queue("CP_ENTER_TOWER", 11081, "", "");
        Assert.Equal(1, EntriesAsked(kPanel + "StartBtn"));
        Assert.Equal("210100084", Label("UI Root (2D)/MsgPanel(Clone)/Message"));
        Assert.Equal(GameState.MENU_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Play.Click(kPanel + "StartBtn");
        RunUntil(() => SceneManager.Ins != null && SceneManager.Ins.CurrentRoom == 1);
        Assert.Equal(58, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY));
        Assert.Equal("1/2", Label("UI Root (2D)/LevelInforPanel(Clone)/roomInfoLabel"));
        RunUntil(() => Combat.killed == 1);
        Assert.NotNull(GameObject.Find(kScene + "DropItemObject170000001"));
        float dropped = Time.time;
        RunUntil(() => GameObject.Find(kScene + "DropItemObject170000001") == null);
        Assert.InRange(Time.time - dropped, 1f, 2f);
        RunUntil(() => Combat.killed == 2);
        Assert.NotNull(GameObject.Find("UI Root (2D)/LevelInforPanel(Clone)/nextRoom"));

        Server.Ins.Queue("CP_TOWER_RESULT", 0, "ItemList_Response", "{\"list\": [{\"itemidx\": 9, \"templateidx\": 110100001, \"itemnum\": 2}]}");
        Play.Click("UI Root (2D)/LevelInforPanel(Clone)/nextRoom");
        Assert.Equal("2/2", Label("UI Root (2D)/LevelInforPanel(Clone)/roomInfoLabel"));
        RunUntil(() => Combat.m_CombatActorDatas[1]._HP < 500);
        Assert.Equal(Combat.m_CombatActorDatas[1]._HP / 500f, GameObject.Find(kScene + "Actor1/Blood/bloodSlider").GetComponent<UISlider>().sliderValue, 3);
        RunUntil(() => GameObject.Find("UI Root (2D)/LevelVictoryPanelV2(Clone)") != null);
        EngineLoop.Run(1);
        Assert.True(Combat.isWon);
        Assert.Equal("3/3", Label("UI Root (2D)/LevelVictoryPanelV2(Clone)/StarLabel"));
        Assert.Equal("ItemName_Potion", Label("UI Root (2D)/LevelVictoryPanelV2(Clone)/RewardGrid/RewardItem(Clone)/NameLaber"));

        Play.Click("UI Root (2D)/LevelVictoryPanelV2(Clone)/OkBtn");
        EngineLoop.Run(5);
        Assert.Equal(GameState.MENU_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Assert.Equal("3/3", Label(kFloor + "Node 1/StarLabel"));
    }

    // A hero's skill goes through VirtualNetWork to the virtual server, whose range script takes the goblins
    // around the target and whose affect script takes 250% of the hero's attack less their defence; the broadcast
    // brings it to their life, bars and texts.
    [Fact]
    public void SkillCastGoesThroughTheOfflineServerAndBackToTheActors()
    {
        EnterLevel(130000001, 100100001);
        Singleton<AIMG>.Ins.SendSkillCastResponse(1, 100000, 140100001);

        Assert.Equal(new[] { 5, 5 }, new[] { Combat.m_CombatActorDatas[100000]._HP, Combat.m_CombatActorDatas[100001]._HP });
        Assert.Equal(5f / 150, GameObject.Find(kScene + "Actor100001/Blood/bloodSlider").GetComponent<UISlider>().sliderValue, 3);
        Assert.Equal("-145", Label(kScene + "Actor100001/Blood/CombatText(Clone)/TextLabel"));
        Assert.Equal(-290, Combat.m_CombatActorDatas[1]._DamageValue);
    }

    // A fighter takes its hero's totals as the role screen shows them: the loaded ZS (level 1) wearing a sword
    // (attack 30) enters the level with attack 60 + 30 and life 500.
    [Fact]
    public void FighterTakesItsHerosTotalsWithItsGear()
    {
        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [{\"herotid\": 100100001, \"herolv\": 1, \"advlv\": 1, \"quality\": 1}]}");
        Play.EnterGame(Play.kGold + ", " + kEnergy + ", {\"itemidx\": 5, \"templateidx\": 120101001, \"itemnum\": 1, \"herotid\": 100100001}");
        Server.Ins.Queue("CP_ENTER_TOWER", 0, "", "");
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Level, Singleton<DataCenter>.Ins.m_LevelData.levelInfos[130000001], (GameObject)null);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Level_Btn);
        RunUntil(() => SceneManager.Ins != null && SceneManager.Ins.CurrentRoom == 1);
        Assert.Equal(new[] { 500, 90 }, new[] { Actor(100100001)._MaxHP, Actor(100100001)._Attack });
    }

    // Targets: the nearest enemy within the range (none beyond it), the most wounded ally (none while all are
    // whole); a skill for one's own side goes to the caster, an enemy skill aimed at an ally to the nearest enemy;
    // the enemy the player taps after the hero.
    [Fact]
    public void TargetChoice()
    {
        EnterLevel(130000001, 100100001);
        Singleton<AIMG>.Ins.EnableAllAI(false);
        Actor(100000)._Transform.localPosition = new Vector3(300, 200, 0);
        Actor(100001)._Transform.localPosition = new Vector3(500, 200, 0);
        Actor(1)._Transform.localPosition = new Vector3(200, 200, 0);

        Assert.Equal(new[] { 100000, 0 }, new[] { PreDecitionLogic.FindTargetInRange(1, 250), PreDecitionLogic.FindTargetInRange(1, 50) });
        Assert.Equal(0, PreDecitionLogic.FindHealTarget(100000, 1000));
        Actor(100001)._HP = 100;
        Assert.Equal(100001, PreDecitionLogic.FindHealTarget(100000, 1000));
        Actor(100000)._HP = 50;
        Assert.Equal(100000, PreDecitionLogic.FindHealTarget(100000, 1000));
        int caster = 1, target = 100000;
        Assert.True(SkillLogic.CheckAndAdjustSkillTarget(140100002, ref caster, ref target));
        Assert.Equal(1, target);
        Assert.True(SkillLogic.CheckAndAdjustSkillTarget(140100001, ref caster, ref target));
        Assert.Equal(100000, target);

        // The player's taps: the hero, then an enemy: the hero traces it.
        Play.Click(kScene + "Actor1");
        Play.Click(kScene + "Actor100001");
        Assert.True(AIMG.ListOfAI[1].StateMachine.IsInState(new RoleTraceTarget()));
        Assert.Equal(100001, AIMG.ListOfAI[1].AttackTargetUID);
        EngineLoop.Run(5);
        Assert.InRange(Actor(1)._Transform.localPosition.x, 201f, 300f);
    }

    // Cooldowns: a hero casts its skill by itself only in auto mode, once its wait is over and no public cooldown
    // holds its team; the cast starts the team's public cooldown and its own. The boss casts its skill after its
    // first wait (3 s), then each SkillCD plus the skill's cool (5 + 8 s).
    [Fact]
    public void SkillCooldowns()
    {
        EnterLevel(130000003, 100100001);
        CastProbe probe = new GameObject("CastProbe").AddComponent<CastProbe>();
        AIActor hero = AIMG.ListOfAI[1];
        hero.StateMachine.RemoveGlobalState(hero.StateMachine.CheckHasGlobalState(new RoleGlobalPublicSkillCD()));
        SkillCDData cd = Actor(1)._SkillCDList[0];
        cd.skillStartCD = 0.5f;
        Actor(1)._HP = Actor(1)._MaxHP = 100000;
        EngineLoop.Run(30);
        Assert.DoesNotContain(probe.m_Casts, c => c[1] == 140100001 && c[0] == 1);

        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = true;
        EngineLoop.Run(10);
        Assert.Empty(probe.m_Casts.FindAll(c => c[1] == 140100001 && c[0] == 1));
        EngineLoop.Run(10);
        Assert.Single(probe.m_Casts.FindAll(c => c[1] == 140100001 && c[0] == 1));
        Assert.NotNull(hero.StateMachine.CheckHasGlobalState(new RoleGlobalPublicSkillCD()));
        Assert.InRange(cd.skillStartCD, 7f, 8f);
        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;

        hero.EnableAI(false);
        System.Func<int> bossCasts = () => probe.m_Casts.FindAll(c => c[0] == 100000 && c[1] == 140100001).Count;
        Assert.Equal(0, bossCasts());
        RunUntil(() => bossCasts() == 1);
        EngineLoop.Run(30 * 12);
        Assert.Equal(1, bossCasts());
        EngineLoop.Run(30 * 2);
        Assert.Equal(2, bossCasts());
    }

    // A special skill registers a listener on its caster instead of acting; the caster's next hit that leaves
    // 30% of a life or less then takes all of it.
    [Fact]
    public void SpecialSkillListensThenKillsAtOnce()
    {
        EnterLevel(130000001, 100100001);
        Singleton<AIMG>.Ins.EnableAllAI(false);
        Singleton<AIMG>.Ins.SendSkillCastResponse(1, 1, 140200001);
        Assert.True(ChainedVirtualServer.Ins._virtualActors.ContainsKey(1));
        Assert.Equal(new[] { 150, 150 }, new[] { Actor(100000)._HP, Actor(100001)._HP });

        Actor(100000)._HP = 60;
        Singleton<AIMG>.Ins.SendSkillCastResponse(1, 100000, 140000001);
        Assert.Equal(0, Actor(100000)._HP);
        Assert.Equal(1, Combat.killed);
        Singleton<AIMG>.Ins.SendSkillCastResponse(1, 100001, 140000001);
        Assert.Equal(95, Actor(100001)._HP);
    }

    // The last hero's death loses the level: the result goes out, its answer shows the failure; a refused answer
    // shows nothing.
    [Fact]
    public void LostLevelAndRefusedResult()
    {
        EnterLevel(130000001, 100100001);
        Server.Ins.Queue("CP_TOWER_RESULT", 0, "", "");
        Actor(1)._HP = 1;
        RunUntil(() => GameObject.Find("UI Root (2D)/LevelLosePanel(Clone)") != null);
        Assert.True(Combat.isEnd);
        Assert.False(Combat.isWon);
        Assert.Equal(0, Combat.rank);

        EnterLevel(130000003, 100100001);
        Server.Ins.Queue("CP_TOWER_RESULT", 1, "", "");
        Actor(1)._HP = 1;
        RunUntil(() => Combat.isEnd);
        EngineLoop.Run(10);
        Assert.Null(GameObject.Find("UI Root (2D)/LevelLosePanel(Clone)"));
    }

    // The expedition's start (LevelLogic): each side enters with the life it kept (thousandths), a hero with none
    // left stays out on either side.
    [Fact]
    public void ExpeditionLevelStartsWithTheLifeKept()
    {
        Play.ToMainScene();
        Cmd.ExpeditionTowerInfo info = new Cmd.ExpeditionTowerInfo();
        info.my_hero_state.Add(new Cmd.HeroHPInfo { heroid = 100100001, hp = 400 });
        info.my_hero_state.Add(new Cmd.HeroHPInfo { heroid = 100100003 });
        info.enemy_hero_state.Add(new Cmd.HeroHPInfo { heroid = 100100002, hp = 500 });
        info.enemy_hero_state.Add(new Cmd.HeroHPInfo { heroid = 100100004 });
        Singleton<YuanzhengMG>.Ins.SetTowerInfo(info);
        YuanzhengData expedition = Singleton<DataCenter>.Ins.m_YuanzhengData;
        expedition.m_ChallengePlayer = new PlayerData();
        foreach (int actor in new[] { 100100001, 100100003, 100100002, 100100004 })
        {
            RoleData hero = new RoleData { heroID = actor, _ConfigId = actor, _Level = 1 };
            hero.SetEvoloveStar(1);
            hero.SetQuality(1, true);
            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[actor] = hero;
            (actor % 2 == 1 ? expedition.choosedRole : expedition.m_ChallengePlayer.choosedRole).Add(hero);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Yuan_Zheng_Level_Btn, 130019001);
        RunUntil(() => SceneManager.Ins != null && SceneManager.Ins.CurrentRoom == 1);

        Assert.Equal(new[] { 1, 2 }, new[] { Combat.m_PlayerActorIds.Count, Combat.m_CombatActorDatas.Count });
        Assert.Equal(new[] { 200, 175 }, new[] { Actor(100100001)._HP, Actor(100100002)._HP });
        Assert.Equal(0.4f, GameObject.Find(kScene + "Actor100100001/Blood/bloodSlider").GetComponent<UISlider>().sliderValue, 3);
    }

    // The level select's background editor (driven from the editor): two decorations become one mesh on
    // finishing, and editing again rebuilds them from what was saved.
    [Fact]
    public void BackgroundEditorCombinesDecorationsAndRebuildsThem()
    {
        EngineLoop.Reset();
        LevelSelectLevelBgScript bg = new GameObject("LevelBg").AddComponent<LevelSelectLevelBgScript>();
        bg.AddNewBackground();
        EngineLoop.Frame();
        LevelSelectBgEditorScript editor = bg.levelBackground[0].GetComponent<LevelSelectBgEditorScript>();
        // The sheet's names so far: the new background's own, then these two.
        TextureAtlasMG.Ins.getTextureByName("hill", "UILevelBackground");
        TextureAtlasMG.Ins.getTextureByName("tree", "UILevelBackground");
        editor.GetAllNames();
        editor.lastChoosed = 1;
        editor.AddOneDecoration();
        editor.lastChoosed = 2;
        editor.AddOneDecoration();
        editor.FinishEditing();

        Mesh mesh = editor.rootDeco.GetComponent<MeshFilter>().mesh;
        Assert.Equal(8, mesh.vertices.Length);
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6, 4, 6, 7 }, mesh.triangles);
        Assert.Empty(editor.ListDecoration);
        editor.EnterIntoEditMode();
        Assert.Equal(new[] { "hill@0", "tree@1" }, editor.ListDecoration.ConvertAll(go => go.name));
    }
}
