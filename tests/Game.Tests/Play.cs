using GameServer;
using UnityEngine;

/// <summary>
/// Runs the game from its start as the Player does: a fresh world with the first scene's component,
/// then the login and the server's replies up to the main scene.
/// </summary>
public static class Play
{
    public const string kLogin = "UI Root (2D)/LoginPanel(Clone)/";
    public const string kMainScene = "UI Root (2D)/MainScene(Clone)/";
    public const string kGold = "{\"itemidx\": 1, \"templateidx\": 120603001, \"itemnum\": 5000}";

    // Run until the login screen is up (or the frames given: 0 leaves the start to the caller).
    public static void Boot(int frames = 60)
    {
        EngineLoop.Reset();
        Server.Ins.Clear();
        Singleton<NotificationMG>.Depose();
        Singleton<GameStateMG>.Depose();
        Singleton<GlobalMG>.Depose();
        Singleton<DataCenter>.Depose();
        Singleton<LoseFocus>.Depose();
        NewEvents();
        new GameObject("GameStart").AddComponent<GameStart>();
        EngineLoop.Run(frames);
    }

    // A new process's event centers, with no listeners: EventMG.Init keeps the ones it finds.
    public static void NewEvents()
    {
        EventMG.ProtocolEvent = new EventMG.EventCenter<Net.NetProtocol>();
        EventMG.SysEvent = new EventMG.EventCenter<SysEventType>();
        EventMG.GameEvent = new EventMG.EventCenter<GameEventType>();
    }

    public static void Login(string servers)
    {
        GameObject.Find(kLogin + "UserName").GetComponent<UIInput>().text = "tester";
        Server.Ins.Queue("CP_LOGIN_ACCOUNT", 0, "LobbyUid_Reponse", "{\"uid\": 1001}");
        Server.Ins.Queue("CP_LOAD_SERVERLIST", 0, "Balance_Reponse", "{\"servers\": [" + servers + "]}");
        Click(kLogin + "LoginBtn");
        EngineLoop.Run(5);
    }

    // Server choice, role load and the main menu state; the bag answers only when items is given.
    public static void EnterGame(string items)
    {
        Login("{\"sid\": 1, \"name\": \"Local\", \"state\": 1}");
        Server.Ins.Queue("CP_LOGIN_SERVER", 0, "LoginP_Reponse", "{\"ticket\": 77}");
        Server.Ins.Queue("CP_LOAD_ROLE", 0, "Role_Reponse", "{\"rolename\": \"Aria\", \"viplevel\": 1}");
        if (items != null)
        {
            Server.Ins.Queue("CP_LOAD_ITEM", 0, "ItemList_Response", "{\"list\": [" + items + "]}");
        }
        Click("UI Root (2D)/SrvSelectPanel(Clone)/Table/0");
        EngineLoop.Run(10);
    }

    // From the start to the main scene, with gold in the bag.
    public static void ToMainScene()
    {
        Boot();
        EnterGame(kGold);
        EngineLoop.Run(10);
    }

    // A tap on the object at that path, as the Player's click sends it.
    public static void Click(string path)
    {
        GameObject.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }
}
