using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

public class StartTests
{
    // The splash state runs to its end and the login state opens the login screen.
    [Fact]
    public void StartReachesLoginScreen()
    {
        Play.Boot();
        Assert.Equal(GameState.LOGIN_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Assert.NotNull(GameObject.Find(Play.kLogin + "LoginBtn"));
    }

    // Account, server, role and the loads answered from the queue end on the main scene.
    [Fact]
    public void LoginWithRepliesReachesMainSceneWithRoleNameAndWealth()
    {
        Play.Boot();
        Play.EnterGame("{\"itemidx\": 1, \"templateidx\": 120603001, \"itemnum\": 5000}");
        EngineLoop.Run(10);

        Assert.Equal(1001, Singleton<DataCenter>.Ins.m_PlayerData.PlayerId);
        Assert.Equal("Aria", GameObject.Find("UI Root (2D)/MainScene(Clone)/RoleName").GetComponent<UILabel>().text);
        Assert.Equal("5000", GameObject.Find("UI Root (2D)/MainScene(Clone)/Gold").GetComponent<UILabel>().text);
    }

    // 45 servers from the list reply: one row each on the server panel, in pages of 20, 20 and 5.
    [Fact]
    public void ServerListReplyPagesByTwenty()
    {
        Play.Boot();
        Play.Login(string.Join(", ", Enumerable.Range(100, 45).Select(i => "{\"sid\": " + i + "}")));

        GameLoginLogicData data = Singleton<DataCenter>.Ins.mGameLoginLogicData;
        Assert.Equal(new[] { 20, 20, 5 }, data.AllSrvUiUtems.Select(p => p.SrvUiUtemList.Count));
        Assert.Equal(140, data.AllSrvUiUtems[2].SrvUiUtemList[0].sid);
        Assert.NotNull(GameObject.Find("UI Root (2D)/SrvSelectPanel(Clone)/Table/44"));
    }

    // An empty bag's load answers OK with no body: it counts as loaded, and the main scene opens.
    [Fact]
    public void EmptyBagReachesMainScene()
    {
        Play.Boot();
        Play.EnterGame(null);
        EngineLoop.Run(10);

        Assert.NotNull(GameObject.Find(Play.kMainScene + "RoleName"));
        Assert.Null(GameObject.Find("UI Root (2D)/MsgPanel(Clone)"));
    }

    // The bag's load is refused: past the LoadingTime setting the player is told once, however long it waits.
    [Fact]
    public void UnansweredLoadsLogOutOnce()
    {
        Play.Boot();
        Server.Ins.Queue("CP_LOAD_ITEM", 1, "", null);
        int alerts = 0;
        NotificationMG.Callback<UiPrefabName, GameObject> onShown = (name, go) => alerts += name == UiPrefabName.MsgBoard ? 1 : 0;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.UiFactory_Displayed_Prefab, onShown);
        Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LoadingTime").Value = "1";
        Play.EnterGame(null);
        EngineLoop.Run(90);

        Assert.Equal(1, alerts);
        GameObject.Find("UI Root (2D)/MsgPanel(Clone)/OkButton").SendMessage("OnClick");
        EngineLoop.Run(1);
        Assert.Equal(1, alerts);
        Assert.Null(GameObject.Find("UI Root (2D)/MainScene(Clone)"));
    }

    // OutState clears the level state's data and InState sets it: the second switch ends with its own data.
    [Fact]
    public void SwitchRunsOutStateBeforeNextInState()
    {
        EngineLoop.Reset();
        Singleton<GameStateMG>.Depose();
        Dictionary<int, object> first = new Dictionary<int, object>();
        Dictionary<int, object> second = new Dictionary<int, object>();
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, first);
        EngineLoop.Run(2);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, second);
        EngineLoop.Run(3);

        Assert.Same(second, GameObject.Find("GameStateMG").GetComponent<LevelGameState>().m_LevelData);
    }
}
