/*
 * Holds the controller references and sets them up in one pass: Initialize first initialises the
 * EventMG instance, then stores the controller each manager's Initialize returns, then initialises
 * several singletons. The pause and focus handlers report focus to LoseFocus and reload saved
 * settings. On resume they also start a coroutine, or refetch server time and reset the network.
 * Release tears down the network, login, charge and other managers before Dispose clears
 * m_MainScene and disposes four singletons.
 */
using UnityEngine;


public class GlobalMG : Singleton<GlobalMG>
{

    public IPlayDataController m_PlayDataController;

    public IMainScene m_MainScene;
    public ILevelControl m_LevelControl;
    public ILoginControl m_LoginControl;
    public IFriendController m_FriendController;
    public IChatMsgController m_ChatMsgController;
    public IAwardController m_AwardController;
    public ISetController m_SetController;

    public IAchievementController m_AchievementController;
    public IVIPController m_VIPController;
    public PopBoxController m_PopBoxController;
    public IChargeController m_ChargeController;
    public DataUpdatePanel m_DataUpdatePanel;
    public IThirdPlatformLoginController m_IThirdPlatformLoginMG;


    /// <summary>
    /// Created with this object. Initialize and Release act on Singleton&lt;QuestMG&gt;.Ins, not on
    /// this field.
    /// </summary>
    public QuestMG m_QuestMG = new QuestMG();

    // 初始模式
    public bool isNormalStart = false;
    /// <summary>
    /// Not assigned in this class. While it is null, OnApplicationFocus skips the server-time and
    /// reconnect step.
    /// </summary>
    public TimeMG m_TimeMG;

    /// <summary>
    /// 启动多个控制器
    /// </summary>

    public void Initialize()
    {
        // Runs before every controller's Initialize. Keep this order if any controller uses
        // EventMG while it starts.
        BaseMonoMG<EventMG>.Ins.Init();

        m_PlayDataController = PlayDataControllerMG.Initialize();
        m_LoginControl = LoginMG.Initialize();
        m_MainScene = MainSceneMG.Initialize();
        m_LevelControl = LevelControlMG.Initialize();
        m_FriendController = FriendControllerMG.Initialize();
        m_ChatMsgController = ChatMsgController.Initialize();
        m_AwardController = AwardControllerMG.Initialize();
        m_SetController = SetControllerMG.Initialize();

        m_AchievementController = AchievementControllerMG.Initialize();
        m_VIPController = VIPControllerMG.Initialize();//VIP
        m_PopBoxController = PopControllerMG.Initialize();

        m_ChargeController = ChargeController.Initialize();//充值

        m_DataUpdatePanel = DataUpdatePanel.Initialize();

        m_IThirdPlatformLoginMG = ThirdPlatformLoginMG.Initialize();

        PanelJumpMG.Ins.Init();
        Singleton<QuestMG>.Ins.Init();
        Singleton<GameEventMG>.Ins.Init();
        Singleton<GuideMG>.Ins.Init();
        Singleton<GuildMG>.Ins.Init();
    }

    public void OnApplicationPause(bool isPause)
    {
        // Passes the inverse of isPause, so pausing (true) reports focus lost (false).
        Singleton<LoseFocus>.Ins.OnFocus(!isPause);
        //修改bug,应用在后台改setcontroller里面的值,导致修改主界面设置里面的值
        if (GlobalMG.Ins.m_SetController != null)
        {
            // The null check covers calls that arrive before Initialize has assigned
            // m_SetController.
            GlobalMG.Ins.m_SetController.ReadSetSaveInfo();
        }

        if (!isPause)
        {
            // Runs only on resume. The coroutine is started by name on PlatformMG's instance, so
            // the string must match a coroutine method on that component.
            PlatformMG.Ins.StartCoroutine("EnterPause");
        }
    }

    public void OnApplicationFocus(bool bFocus)
    {
        Singleton<LoseFocus>.Ins.OnFocus(bFocus);
        //修改bug,应用在后台改setcontroller里面的值,导致修改主界面设置里面的值
        if (GlobalMG.Ins.m_SetController != null)
        {
            GlobalMG.Ins.m_SetController.ReadSetSaveInfo();
        }

        // Both conditions must hold: focus must be gained, and m_TimeMG must already be set.
        if (bFocus && m_TimeMG != null)
        {
            m_TimeMG.getSrvTime();

            //重新进入游戏连接上，先断开再连接
            BaseMonoMG<NetMG>.Ins.setComeBackFromBackGround();
        }
    }

    public void Update()
    {
        // Runs on every Update call, and the width and height string is built each time before
        // DebugEx receives it.
        DebugEx.PrintInfo("Screen Info ", "W = " + UnityEngine.Screen.width
            + ",H = " + UnityEngine.Screen.height);
        DebugEx.PrintInfo("System ", SystemInfo.operatingSystem);
    }

    public void Release()
    {
        BaseMonoMG<NetMG>.Release();
        LoginMG.Release();
        ChargeController.Release();

        DebugEx.Release();

        //清空任务系统数据
        Singleton<QuestMG>.Ins.Release();

        //清空事件管理中心
        Singleton<GameEventMG>.Ins.Release();

        Singleton<GuideMG>.Ins.Release();

        // 清空英雄招募
        Singleton<HeroShopMG>.Ins.Release();

        DataUpdatePanel.Release();

        // Called last, so the managers released above are torn down before their singletons are
        // disposed.
        Dispose();
    }

    private void Dispose()
    {
        m_MainScene = null;

        Singleton<HeroShopMG>.Depose();
        Singleton<PanelJumpMG>.Depose();
        Singleton<QuestMG>.Depose();
        Singleton<GameEventMG>.Depose();
    }
}
