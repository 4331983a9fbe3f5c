using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

public class StartTests
{
    private const string kLogin = "UI Root (2D)/LoginPanel(Clone)/";

    // A fresh world with the first scene's component, run until the login screen is up.
    private static void Boot()
    {
        EngineLoop.Reset();
        Server.Ins.Clear();
        Singleton<NotificationMG>.Depose();
        Singleton<GameStateMG>.Depose();
        Singleton<GlobalMG>.Depose();
        Singleton<DataCenter>.Depose();
        Singleton<LoseFocus>.Depose();
        new GameObject("GameStart").AddComponent<GameStart>();
        EngineLoop.Run(60);
    }

    private static void Login(string servers)
    {
        GameObject.Find(kLogin + "UserName").GetComponent<UIInput>().text = "tester";
        Server.Ins.Queue("CP_LOGIN_ACCOUNT", 0, "LobbyUid_Reponse", "{\"uid\": 1001}");
        Server.Ins.Queue("CP_LOAD_SERVERLIST", 0, "Balance_Reponse", "{\"servers\": [" + servers + "]}");
        GameObject.Find(kLogin + "LoginBtn").SendMessage("OnClick");
        EngineLoop.Run(5);
    }

    // Server choice, role load and the main menu state; the bag answers only when items is given.
    private static void EnterGame(string items)
    {
        Login("{\"sid\": 1, \"name\": \"Local\", \"state\": 1}");
        Server.Ins.Queue("CP_LOGIN_SERVER", 0, "LoginP_Reponse", "{\"ticket\": 77}");
        Server.Ins.Queue("CP_LOAD_ROLE", 0, "Role_Reponse", "{\"rolename\": \"Aria\", \"viplevel\": 1}");
        if (items != null)
        {
            Server.Ins.Queue("CP_LOAD_ITEM", 0, "ItemList_Response", "{\"list\": [" + items + "]}");
        }
        GameObject.Find("UI Root (2D)/SrvSelectPanel(Clone)/Table/0").SendMessage("OnClick");
        EngineLoop.Run(10);
    }

    // J5: the splash state runs to its end and the login state opens the login screen.
    [Fact]
    public void StartReachesLoginScreen()
    {
        Boot();
        Assert.Equal(GameState.LOGIN_STATE, Singleton<GameStateMG>.Ins.currentGameState);
        Assert.NotNull(GameObject.Find(kLogin + "LoginBtn"));
    }

    // J6: account, server, role and the loads answered from the queue end on the main scene.
    [Fact]
    public void LoginWithRepliesReachesMainSceneWithRoleNameAndWealth()
    {
        Boot();
        EnterGame("{\"itemidx\": 1, \"templateidx\": 120603001, \"itemnum\": 5000}");
        EngineLoop.Run(10);

        Assert.Equal(1001, Singleton<DataCenter>.Ins.m_PlayerData.PlayerId);
        Assert.Equal("Aria", GameObject.Find("UI Root (2D)/MainScene(Clone)/RoleName").GetComponent<UILabel>().text);
        Assert.Equal("5000", GameObject.Find("UI Root (2D)/MainScene(Clone)/Gold").GetComponent<UILabel>().text);
    }

    // 45 servers from the list reply: one row each on the server panel, in pages of 20, 20 and 5.
    [Fact]
    public void ServerListReplyPagesByTwenty()
    {
        Boot();
        Login(string.Join(", ", Enumerable.Range(100, 45).Select(i => "{\"sid\": " + i + "}")));

        GameLoginLogicData data = Singleton<DataCenter>.Ins.mGameLoginLogicData;
        Assert.Equal(new[] { 20, 20, 5 }, data.AllSrvUiUtems.Select(p => p.SrvUiUtemList.Count));
        Assert.Equal(140, data.AllSrvUiUtems[2].SrvUiUtemList[0].sid);
        Assert.NotNull(GameObject.Find("UI Root (2D)/SrvSelectPanel(Clone)/Table/44"));
    }

    // The bag never answers: past the LoadingTime setting the player is told once, however long it waits.
    [Fact]
    public void UnansweredLoadsLogOutOnce()
    {
        Boot();
        int alerts = 0;
        NotificationMG.Callback<UiPrefabName, GameObject> onShown = (name, go) => alerts += name == UiPrefabName.MsgBoard ? 1 : 0;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.UiFactory_Displayed_Prefab, onShown);
        Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LoadingTime").Value = "1";
        EnterGame(null);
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
