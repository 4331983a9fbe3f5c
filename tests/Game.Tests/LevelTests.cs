using System.Collections.Generic;
using GameServer;
using UnityEngine;
using Xunit;

public class LevelTests
{
    private const string kPanel = "UI Root (2D)/LevelPanel(Clone)/";
    private const string kFloor = kPanel + "FloorRoot/130100001(Clone)/";
    private const string kScene = "SC_Level/SceneManager/";

    private static string Label(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    private static CombatData Combat
    {
        get { return Singleton<DataCenter>.Ins.m_CombatData; }
    }

    // From the main scene into the level state with the level's data, as LevelLogic hands it on: the player's
    // heroes of those actors (ids from 1), as the hero load leaves them.
    private static void EnterLevel(int levelId, params int[] actors)
    {
        Play.ToMainScene();
        RoleData[] team = new RoleData[actors.Length];
        for (int i = 0; i < actors.Length; i++)
        {
            team[i] = new RoleData();
            team[i].heroID = i + 1;
            team[i]._ConfigId = actors[i];
            team[i]._Level = 1;
            team[i].SetEvoloveStar(1);
            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[i + 1] = team[i];
        }
        LevelConfig level = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelId);
        Dictionary<int, object> data = new Dictionary<int, object>();
        data.Add((int)DataRpyType.RT_LevelCfg, level);
        data.Add((int)DataRpyType.RT_SelfTeamData, team);
        data.Add((int)DataRpyType.RT_GameMode, (LevelMode)level.Type);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, data);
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

    // J30: the level screen from the menu: the server's passed level has its stars and opens the next; the next
    // chosen shows its name, cost and reward; a locked one or the empty map chooses nothing.
    [Fact]
    public void LevelScreenShowsServerStarsAndTheChosenLevel()
    {
        Play.Boot();
        Server.Ins.Queue("CP_LOAD_LEVEL", 0, "TowerList_Response", "{\"list\": [{\"toweridx\": 130000001, \"star\": 2, \"times\": 1}]}");
        Play.EnterGame(Play.kGold);
        EngineLoop.Run(10);
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Level");
        EngineLoop.Run(2);

        Assert.Equal("2/3", Label(kFloor + "Node 1/StarLabel"));
        Assert.Equal("2/27", Label(kPanel + "FloorStarLabel"));
        Assert.NotNull(GameObject.Find(kFloor + "Node 3/LockSprite"));
        Play.Click(kFloor + "Node 3");
        Assert.Null(GameObject.Find(kPanel + "StartBtn"));
        Play.Click(kFloor + "Node 2");
        Assert.Equal("LevelName_1_2", Label(kPanel + "LevelNameLabel"));
        Assert.Equal("80", Label(kPanel + "CostLabel"));
        Assert.Equal("ItemName_Potion", Label(kPanel + "RewardGrid/RewardItem(Clone)/NameLaber"));
        Play.Click(kPanel + "FloorRoot");
        Assert.Null(GameObject.Find(kPanel + "StartBtn"));
    }

    // J31: the heroes clear the first room (hits lower the blood bars, a goblin drops its item), the arrow brings
    // the boss's room, its death sends the result, whose answer shows the stars and rewards; OK goes back to the
    // level screen, where the level has its stars.
    [Fact]
    public void LevelRunsRoomByRoomToItsResult()
    {
        EnterLevel(130000001, 100100001, 100100002);
        Assert.Equal("1/2", Label("UI Root (2D)/LevelInforPanel(Clone)/roomInfoLabel"));
        RunUntil(() => Combat.killed == 1);
        Assert.NotNull(GameObject.Find(kScene + "DropItemObject170000001"));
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

    // J32: a hero's skill goes through VirtualNetWork to the virtual server, whose range script takes the goblins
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
}
