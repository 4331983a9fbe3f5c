/*
 * Wires the main scene's menu and forwards its actions to other screens and to the server.
 * Initialize subscribes the new instance to the displayed-prefab event. When the main scene prefab
 * appears, OnDisplayed stores its object and binds a click opener to each descendant whose name
 * matches a menu key. The other methods open screens through UiFactory, send load requests to the
 * main server, or broadcast refresh notifications. The stored scene object is the only shared
 * state: the position tween and the collider toggle do nothing until the scene has been displayed.
 * Only Initialize subscribes, so an instance made with a plain new never receives OnDisplayed.
 */
using System.Collections.Generic;
using Net;
using UnityEngine;

/// <summary>
/// The main scene: when it is shown, each menu button (a child named after its entry) is tied to
/// its opener, and each opener shows its screen. Mail, items and the log are loaded from the server.
/// </summary>
public class MainSceneMG : IMainScene
{
    /// <summary>
    /// Set only by OnDisplayed, so it stays null until the main scene prefab has been displayed.
    /// </summary>
    private GameObject m_MainScene;

    public static MainSceneMG Initialize()
    {
        MainSceneMG Ins = new MainSceneMG();
        // OnDisplayed then runs for every displayed prefab and filters for the main scene itself.
        Singleton<NotificationMG>.Ins.AddListener<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, Ins.OnDisplayed);
        return Ins;
    }

    private void OnDisplayed(UiPrefabName name, GameObject go)
    {
        // Other prefabs return here, so they never overwrite m_MainScene or rebind any buttons.
        if (name != UiPrefabName.MainScene)
        {
            return;
        }
        m_MainScene = go;
        // Keys must equal child object names exactly, including the spelling "Settting"; children
        // with any other name get no handler.
        Dictionary<string, System.Action> menus = new Dictionary<string, System.Action>
        {
            { "Level", OnMenuItem_Level_Clicked }, { "Role", OnMenuItem_RoleSystem_Clicked },
            { "Gem", OnMenuItem_Gem_Clicked }, { "Store", OnMenuItem_Shop_Clicked },
            { "Guild", OnMenuItem_Guild_Clicked }, { "Blacksmith", OnMenuItem_Blacksmith_Clicked },
            { "Friend", OnMenuItem_Friend_Clicked }, { "Risk", OnMenuItem_Risk_Clicked },
            { "Rank", OnMenuItem_Rank_Clicked }, { "Log", OnMenuItem_Log_Clicked },
            { "Achievement", OnMenuItem_Achievement_Clicked }, { "Settting", OnMenuItem_Settting_Clicked },
            { "Transfer", OnTransferBtnClicked }, { "Quest", OnMenuItem_Quest_Clicked },
            // The modes' buttons (NewGuideMainScene's Shilianchang, WorldBoss and Yuanzheng).
            { "Shilianchang", () => Singleton<ArcadeMG>.Ins.ShowArcadePanel(true) },
            { "WorldBoss", Singleton<WorldBossMG>.Ins.ShowWorldBossPanel },
            { "Yuanzheng", () => YuanzhengPanelLogic.getYuanzhengDataAndShow(true) }
        };
        // Passing true includes inactive children and the root itself; if several objects share a
        // name, each gets the same opener.
        foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
        {
            System.Action open;
            if (menus.TryGetValue(t.name, out open))
            {
                // open is declared inside the loop, so each lambda calls its own opener; assigning
                // onClick replaces any earlier click handler on that object.
                UIEventListener.Get(t.gameObject).onClick = obj => open();
            }
        }
    }

    public void ShowMainScene()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.MainScene, false, false, UIEffectType.None);
    }

    public void HeroAnimationDataRedeay()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
    }

    /// <summary>
    /// The bag; its reply's handler counts it as one of the loads the main menu waits for.
    /// </summary>
    public void LoadAllItemsWithSrv(int num)
    {
        Cmd.ItemIdx_Request request = new Cmd.ItemIdx_Request();
        request.itemidx = num;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_ITEM, request);
    }

    public void UpdateOutFightHeroData()
    {
        // Heroes are reinitialised before the broadcast, so listeners refreshing on
        // Role_Out_Fight_Refresh read the new data.
        Singleton<GlobalMG>.Ins.m_LoginControl.OutFightHeroInit();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
    }

    public void LoadLogMessageWithSrv(int num)
    {
        // Uses the same protocol as the mail load but sends num as the payload and registers no
        // reply handler.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_MAIL, num);
    }

    /// <summary>
    /// Mail is one of the loads the main menu waits for.
    /// </summary>
    public void LoadEmailMessageWithSrv()
    {
        // The handler is registered before the request is sent, so it is already in place when the
        // reply arrives.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_MAIL, OnMailLoaded);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_MAIL, null);
    }

    private void OnMailLoaded(object _EventData)
    {
        // Removes itself first, so each LoadEmailMessageWithSrv call handles a single reply;
        // CP_LOAD_MAIL replies that arrive later don't repeat these broadcasts.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_MAIL, OnMailLoaded);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Mail_Item_Update);
        // Sent after Mail_Item_Update, so mail listeners refresh before the one-system-loaded
        // signal.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
    }

    public void LoadNewbieTrainingDataWithSrv()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.NewbieTrainingCampPanel, true, true, UIEffectType.SwitchIn);
    }

    public void OpenOutFightHeroGrid(int index)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueue, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Level_Clicked()
    {
        Singleton<GlobalMG>.Ins.m_LevelControl.ShowLevelPanel();
    }

    public void OnMenuItem_RoleSystem_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Gem_Clicked()
    {
        // The combine screen opens on a recipe, through its Create: the sword drawing's (ItemCombine 600000001).
        HeroAdvancedCombinePanelLogic.Create(120402001, 1);
    }

    public void OnMenuItem_Shop_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Guild_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildMainPanel, false);
    }

    public void OnMenuItem_Blacksmith_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.EquipWorkshopPanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Friend_Clicked()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.FriendPanel, true, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Risk_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.MaoXianGongHui, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Rank_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.RankingPanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Log_Clicked()
    {
        // The request is sent with index 0, and the panel opens at once without waiting for the
        // reply.
        LoadLogMessageWithSrv(0);
        UiFactory.Ins.ShowModalUI(UiPrefabName.MailPanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Achievement_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.AchievementPanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Settting_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.SetPanel, true, UIEffectType.SwitchIn);
    }

    public void OnTransferBtnClicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.TransferRoleSelectPanel, true, UIEffectType.SwitchIn);
    }

    public void OnMenuItem_Quest_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.QuestPanel, true, UIEffectType.SwitchIn);
    }

    public void SetMainSceneLocalPosition(float _MoveX, UITweener.OnFinished _CallBack)
    {
        if (m_MainScene == null)
        {
            return;
        }
        // Copies the current local position and replaces only x; for example, from (0, 50, 0) with
        // _MoveX 300 it tweens to (300, 50, 0) over 0.2 seconds.
        Vector3 to = m_MainScene.transform.localPosition;
        to.x = _MoveX;
        TweenPosition tween = TweenPosition.Begin(m_MainScene, 0.2f, to);
        // _CallBack runs when the tween finishes; if it is null, nothing runs.
        tween.onFinished = _CallBack;
    }

    public void SetMainSceneBoxCanDrag(bool canDrag)
    {
        if (m_MainScene != null)
        {
            // Includes colliders on inactive children, and it switches every BoxCollider under the
            // scene, not only those used for dragging.
            foreach (BoxCollider box in m_MainScene.GetComponentsInChildren<BoxCollider>(true))
            {
                box.enabled = canDrag;
            }
        }
    }
}
