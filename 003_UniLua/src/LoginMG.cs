/*
 * Runs login as a chain of server round trips in which each reply handler sends the next request.
 * Account login stores the uid and the typed credentials, the server list opens the server choice,
 * and a chosen server's login returns a ticket for the game login. The role is then loaded, or
 * created by name when none is found, and the team request leads to the main menu. Initialize
 * registers every reply handler on one shared instance and Release removes them, so the chain only
 * advances between those calls. The uid and the ticket carry state from step to step.
 */
using System.Collections.Generic;
using Cmd;
using Net;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// The login flow: account login, the server list and choice, the game server login, then the
/// role (loaded, or created by name) and the main menu. Each step's reply starts the next.
/// </summary>
public class LoginMG : ILoginControl
{
    /// <summary>
    /// Set by Initialize and cleared by Release; Release removes the delegates of this same
    /// instance, so it must be the one that registered them.
    /// </summary>
    private static LoginMG m_Ins;

    /// <summary>
    /// Ticket from the server-login reply, sent with the uid in the game-login request; it stays 0
    /// until that reply arrives.
    /// </summary>
    private int m_Ticket;

    /// <summary>
    /// Panels the steps open; GotoMainScene closes loginPanel, RoleCreatePanel and roleSelectPanel
    /// when they are set, and DestroySrvSelectPanel closes srvSelectPanel.
    /// </summary>
    public GameObject loginPanel { get; set; }
    public GameObject mainLoginPanel { get; set; }
    public GameObject regPanel { get; set; }
    public GameObject srvSelectPanel { get; set; }
    public GameObject waitProPanel { get; set; }
    public GameObject RoleCreatePanel { get; set; }
    public GameObject roleSelectPanel { get; set; }

    public static LoginMG Initialize()
    {
        m_Ins = new LoginMG();
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOGIN_ACCOUNT, m_Ins.OnAccountLogin);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_SERVERLIST, m_Ins.OnServerList);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOGIN_SERVER, m_Ins.OnServerLogin);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOGIN_GAME, m_Ins.OnGameLogin);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_ROLE, m_Ins.OnRole);
        // Loading and creating a role share OnRole, since both replies carry the role or an error
        // code.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_CREATE_ROLE, m_Ins.OnRole);
        return m_Ins;
    }

    public static void Release()
    {
        if (m_Ins == null)
        {
            return;
        }
        // Delegates built from the same instance and method compare equal, so these removals match
        // the registrations in Initialize.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOGIN_ACCOUNT, m_Ins.OnAccountLogin);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_SERVERLIST, m_Ins.OnServerList);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOGIN_SERVER, m_Ins.OnServerLogin);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOGIN_GAME, m_Ins.OnGameLogin);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_ROLE, m_Ins.OnRole);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_CREATE_ROLE, m_Ins.OnRole);
        m_Ins = null;
    }

    /// <summary>
    /// KeyWord when the text holds a word of the KeyWord table, else Pass.
    /// </summary>
    public static FilterResultType hasCantionsSensitiveKey(string str)
    {
        foreach (KeyWordConfig val in Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig().Values)
        {
            // A plain case-sensitive substring test: keyword "ab" flags "cab". Empty keywords are
            // skipped because every string contains the empty string.
            if (!string.IsNullOrEmpty(val.KeyWord) && str.Contains(val.KeyWord))
            {
                return FilterResultType.KeyWord;
            }
        }
        return FilterResultType.Pass;
    }

    private static GameLoginLogicData LoginData
    {
        get { return Singleton<DataCenter>.Ins.mGameLoginLogicData; }
    }

    // A reply's code, or the failure alert when it is not OK.
    private static bool ReplyOK(object _EventData, string step)
    {
        // The event data's first item is the reply's error code; any code but SEC_OK logs the
        // step's name, pops the same generic alert and makes the caller stop its step.
        ushort err = (ushort)EventData.First(_EventData);
        if (err != (ushort)SrvErrorCode.SEC_OK)
        {
            DebugEx.Error(step + " return error: " + err);
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000101));
            return false;
        }
        return true;
    }

    private static UIInput FindInput(GameObject panel, string name)
    {
        // A missing child gives null instead of throwing, so every caller checks the result.
        Transform t = panel.transform.Find(name);
        return t == null ? null : t.GetComponent<UIInput>();
    }

    private static void OnClick(GameObject panel, string name, UIEventListener.VoidDelegate func)
    {
        Transform t = panel.transform.Find(name);
        // A missing button is skipped, so the panel still opens without it.
        if (t != null)
        {
            UIEventListener.Get(t.gameObject).onClick = func;
        }
    }

    public void GotoLoginUiPanel()
    {
        loginPanel = UiFactory.Ins.ShowUI(UiPrefabName.LoginPanel);
        UIInput user = FindInput(loginPanel, "UserName");
        UIInput password = FindInput(loginPanel, "Password");
        if (user != null)
        {
            // Prefilled from the PlayerPrefs values that SaveUseNameAndPassword writes after an
            // earlier successful account login.
            user.text = PlayerPrefs.GetString("UserName", "");
        }
        if (password != null)
        {
            password.text = PlayerPrefs.GetString("Password", "");
        }
        OnClick(loginPanel, "LoginBtn", go => AccountLogin());
    }

    public void AccountLogin()
    {
        UIInput user = FindInput(loginPanel, "UserName");
        UIInput password = FindInput(loginPanel, "Password");
        // An empty user name stops before any request is sent; an empty or missing password is
        // sent as "".
        if (user == null || string.IsNullOrEmpty(user.text))
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000101));
            return;
        }
        Register_Request request = new Register_Request();
        request.username = user.text;
        request.password = password == null ? "" : password.text;
        request.formid = Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.GetCurrentPid();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOGIN_ACCOUNT, request);
    }

    private void OnAccountLogin(object _EventData)
    {
        if (!ReplyOK(_EventData, "AccountLogin"))
        {
            return;
        }
        // Every later request sends this uid; the credentials are saved only after the server
        // accepted them.
        LoginData.loginInfo.u_id = SerializerFunc.Deserialize<LobbyUid_Reponse>((byte[])EventData.Second(_EventData)).uid;
        SaveUseNameAndPassword();
        GotoGameSrvSelect();
    }

    public void SaveUseNameAndPassword()
    {
        SaveUseName();
        UIInput password = FindInput(loginPanel, "Password");
        PlayerPrefs.SetString("Password", password == null ? "" : password.text);
    }

    public void SaveUseName()
    {
        UIInput user = FindInput(loginPanel, "UserName");
        PlayerPrefs.SetString("UserName", user == null ? "" : user.text);
    }

    /// <summary>
    /// Asks for the server list; the reply opens the server choice.
    /// </summary>
    public void GotoGameSrvSelect()
    {
        Balance_Request request = new Balance_Request();
        request.uid = LoginData.loginInfo.u_id;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_SERVERLIST, request);
    }

    private void OnServerList(object _EventData)
    {
        if (!ReplyOK(_EventData, "ServerList"))
        {
            return;
        }
        byte[] data = (byte[])EventData.Second(_EventData);
        // A null body gives an empty list instead of a failed deserialization.
        LoginData.srvList = data == null ? new List<Balance_Reponse.Server>() : SerializerFunc.Deserialize<Balance_Reponse>(data).servers;
        // Initialize sizes the pages for the new list; the account stays logged in.
        LoginInfo account = LoginData.loginInfo;
        LoginData.Initialize();
        LoginData.loginInfo = account;
        LoginData.feedSrvInformationToViewModel();
        // With at least one server the first one is preselected; with none, logicServId keeps its
        // earlier value.
        if (LoginData.srvList.Count > 0)
        {
            LoginData.logicSrvInfo.logicServId = LoginData.srvList[0].sid;
        }
        DataEyeMG.DCEventOnEventBeforeLogin(AllDataEyeEent.BEGIN_LOGIN_EVENT_GET_SRVLIST_FINISH);
        // The login panel closes here, after the list arrives, not when the login button is
        // pressed.
        UiFactory.Ins.UnshowUI(loginPanel);
        srvSelectPanel = UiFactory.Ins.ShowUI(UiPrefabName.SrvSelectPanel);
    }

    public void DestroySrvSelectPanel()
    {
        if (srvSelectPanel != null)
        {
            UiFactory.Ins.UnshowUI(srvSelectPanel);
            srvSelectPanel = null;
        }
    }

    public void LogicSrvSelectSend(int sid)
    {
        // The chosen id is stored before the request, so it stays set even when the server login
        // fails.
        LoginData.logicSrvInfo.logicServId = sid;
        LoginP_Request request = new LoginP_Request();
        request.uid = LoginData.loginInfo.u_id;
        request.sid = sid;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOGIN_SERVER, request);
    }

    private void OnServerLogin(object _EventData)
    {
        if (!ReplyOK(_EventData, "ServerLogin"))
        {
            return;
        }
        // The ticket is kept for LogicSrvLogin, which runs at once after the server panel closes.
        m_Ticket = SerializerFunc.Deserialize<LoginP_Reponse>((byte[])EventData.Second(_EventData)).ticket;
        DestroySrvSelectPanel();
        LogicSrvLogin();
    }

    public void LogicSrvLogin()
    {
        Login_Request request = new Login_Request();
        request.uid = LoginData.loginInfo.u_id;
        request.ticket = m_Ticket;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOGIN_GAME, request);
    }

    private void OnGameLogin(object _EventData)
    {
        if (!ReplyOK(_EventData, "GameLogin"))
        {
            return;
        }
        // The account uid becomes the player id that GetTeamFromSrvReadyToMainScene sends later.
        Singleton<DataCenter>.Ins.m_PlayerData.PlayerId = LoginData.loginInfo.u_id;
        // The role request has no body; its reply goes to OnRole.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ROLE, null);
    }

    /// <summary>
    /// The role's data, loaded or just created; an account with no role yet goes to role creation.
    /// </summary>
    private void OnRole(object _EventData)
    {
        ushort err = (ushort)EventData.First(_EventData);
        byte[] data = (byte[])EventData.Second(_EventData);
        // This code is checked before ReplyOK, so an account with no role opens role creation
        // without the failure alert.
        if (err == (ushort)SrvErrorCode.SEC_ROLE_NOT_FOUND)
        {
            GotoRoleCreate();
            return;
        }
        // A successful reply with no body ends the chain here.
        if (!ReplyOK(_EventData, "Role") || data == null)
        {
            return;
        }
        // The role's data is filled before the team request is sent.
        Singleton<DataCenter>.Ins.InitRoleReponse(SerializerFunc.Deserialize<Role_Reponse>(data));
        GetTeamFromSrvReadyToMainScene();
    }

    public void PlayCG()
    {
        // Only switches to ROLE_STATE, with 0 as its extra info.
        GotoRoleSelect();
    }

    public void GotoRoleCreate()
    {
        RoleCreatePanel = UiFactory.Ins.ShowUI(UiPrefabName.RoleCreate);
        // Both handlers look up NameInput on each click, so the create button sends whatever name
        // is typed or randomly filled in at that moment.
        OnClick(RoleCreatePanel, "RandomBtn", go => FindInput(RoleCreatePanel, "NameInput").text = OnRandomName());
        OnClick(RoleCreatePanel, "CreateBtn", go => LogicRoleNameSend(FindInput(RoleCreatePanel, "NameInput").text));
    }

    public void GotoRoleSelect()
    {
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.ROLE_STATE, 0);
    }

    public void GotoMainScene()
    {
        foreach (GameObject panel in new GameObject[] { loginPanel, RoleCreatePanel, roleSelectPanel })
        {
            if (panel != null)
            {
                UiFactory.Ins.UnshowUI(panel);
            }
        }
        DestroySrvSelectPanel();
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.MENU_STATE);
    }

    public void LogicRoleNameSend(string name)
    {
        // An empty name, or one holding a keyword, gets an alert and no request; an accepted
        // creation reply comes back through OnRole like a loaded role.
        if (string.IsNullOrEmpty(name) || hasCantionsSensitiveKey(name) == FilterResultType.KeyWord)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000102));
            return;
        }
        CreateRole_Request request = new CreateRole_Request();
        request.name = name;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_CREATE_ROLE, request);
    }

    public string OnRandomName()
    {
        // Random.Range with ints excludes its upper bound, so names run from Hero1000 to Hero9999.
        return "Hero" + Random.Range(1000, 10000);
    }

    // The team set-ups read the heroes the role has; each mode starts from the player's heroes.
    public void OutFightHeroInit()
    {
        // Copies the dictionary's values into a new list, so adding to or removing from
        // choosedRole leaves m_RoleDatas as it is.
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole = new List<RoleData>(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values);
    }

    public void YuanzhengOutFightHeroInit()
    {
        // The same copy of the player's heroes, made for the expedition's chosen list.
        Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole = new List<RoleData>(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values);
    }

    public void ArenaOutFightHeroInit()
    {
        OutFightHeroInit();
    }

    public void ArcadeOutFightHeroInit()
    {
        // The same copy of the player's heroes, made for the arcade's chosen list.
        Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole = new List<RoleData>(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values);
    }

    public void HireHeroInit()
    {
        // The number of heroes that can be hired is the VIP data's TeamFreeSlotNum.
        Singleton<DataCenter>.Ins.mCanHireHeroNum = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TeamFreeSlotNum);
    }

    /// <summary>
    /// The player's heroes (all of them: the team reply for the player's own uid), then the main scene. The
    /// team reply is a viewed team to its handler, not an opponent.
    /// </summary>
    public void GetTeamFromSrvReadyToMainScene()
    {
        // OnTeam is registered before the request is sent, so the reply cannot arrive before its
        // handler; it removes itself when it runs.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_TEAM_HEROS, OnTeam);
        CP_TEAM_HEROS_Handler.setMark();
        RoleUid_Request request = new RoleUid_Request();
        request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, request);
        // The main scene opens without waiting for the team reply; OnTeam refreshes its hero data
        // later.
        GotoMainScene();
    }

    // Each hero of the reply joins the player's heroes (as a hired one does); the team starts from them, so the hire list
    // keeps none. A refused reply leaves none.
    private void OnTeam(object _EventData)
    {
        // The handler removes itself first, so it handles one reply per request, refused ones
        // included.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_TEAM_HEROS, OnTeam);
        byte[] data = (byte[])EventData.Second(_EventData);
        if ((ushort)EventData.First(_EventData) != (ushort)SrvErrorCode.SEC_OK || data == null)
        {
            return;
        }
        GameRoleSystemUiData heroes = Singleton<DataCenter>.Ins.mGameRoleSystemUiData;
        heroes.mAllheroList = SerializerFunc.Deserialize<HeroList_Response>(data);
        // Each hero is turned into role data on the way through AddHireHero, which is what adds it
        // to the player's heroes.
        foreach (Hero_Response hero in heroes.mAllheroList.list)
        {
            heroes.AddHireHero(RoleDataMG.GetRoleDataForHero(hero));
        }
        heroes.mHireHeroList.Clear();
        // Runs after GotoMainScene has already switched state, so the main scene's out-of-fight
        // heroes are refreshed once the list is in.
        Singleton<GlobalMG>.Ins.m_MainScene.UpdateOutFightHeroData();
    }
}
