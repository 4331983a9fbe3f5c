/*
 * The startup state. It initializes the platform, waits for platform login and then for the
 * version and download check. It then initializes the database, Lua VM, config, UI, data center
 * and global managers one after another, and restores saved settings and platform server data.
 * After that it clears the alert messages and switches to LOGIN_STATE. The coroutine then
 * continues and calls GetConfig on several config tables.
 */
using System.Collections;
using Engine.Utility;
using CinemaDirector;

public class SplashGameState : iGameState
{   

    public SplashGameState()
    {
    }

    public override IEnumerator InState(object addtionalInfo = null)
    {
        PlatformMG.Ins.IntializePlatformMG();

        yield return StartCoroutine("startLoginTo3rd");
        DebugEx.PDebug("startLoginTo3rd Finished");
        DebugEx.YDebug("DownLoadOpen");

        // The check is started on DynamicResourceMG and not yielded. Instead, its DownloadFinished
        // flag is polled once per frame, so startup stalls here until that flag becomes true.
        DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
        while (!DynamicResourceMG.Ins.DownLoadFinished)
        {
            yield return null;
        }

        DebugEx.PDebug("CheckVersionNeedDownLoad Finished");

        Singleton<DataBaseMG>.Ins.initialize();
        DebugEx.PDebug("DataBaseMG initialize Finished");

        yield return null;

        CsLua.InitLuaVM();
        DebugEx.PDebug("InitLuaVM Finished");

        Singleton<ConfigMG>.Ins.initializeSingleton();
        DebugEx.PDebug("ConfigMG initializeSingleton Finished");

        UiFactory.Ins.InitPrefabPath();
        Singleton<GlobalMG>.Ins.isNormalStart = true;
        DebugEx.PDebug("UiFactory.Ins.InitPrefabPath Finished");

        Singleton<UIMG>.Ins.initializeSingleton();

        Singleton<DataCenter>.Ins.initialize();
        DebugEx.PDebug("DataCenter.Ins.initialize Finished");

        Singleton<GlobalMG>.Ins.Initialize();
        DebugEx.PDebug("GlobalMG.Ins.Initialize Finished");

        Singleton<GlobalMG>.Ins.m_SetController.ReadSetSaveInfo();
        DebugEx.PDebug("m_SetController.ReadSetSaveInfo");

        // Server and platform IDs are initialized from the platform string returned by
        // PlatformMG.ReadPlatformStr.
        Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.SetPidAndSrvAdressInit(PlatformMG.ReadPlatformStr());

		//清除战斗日志
		BaseMonoMG<AlertMsgData>.Ins.Init();
		BaseMonoMG<AlertMsgData>.Ins.Clear();

		DebugEx.PDebug("switchToGameState LOGIN_STATE");
        // The state switch is requested here, but this coroutine still continues afterwards to run
        // the table loads below.
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LOGIN_STATE);
		DebugEx.PDebug("switchToGameState LOGIN_STATE Finished");


		//经验表预加载优化
		Singleton<ConfigMG> .Ins.m_ActorAttributeTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_HeroShopTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_ActorCommonTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_Setting1Table.GetConfig ();
		Singleton<ConfigMG> .Ins.m_ActorAdvancedTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_SkillMainTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_TalentSkillTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_ActorTable .GetConfig ();
		Singleton<ConfigMG> .Ins.m_LevelContentTable .GetConfig ();
    }

    IEnumerator startLoginTo3rd()
    {
        yield return null; 
        yield return PlatformMG.Ins.StartCoroutine("InitializePlatform"); 
    }

    IEnumerator startUpdateResources()
    {
        // Waits half a second, starts the config database update, polls each frame until it is
        // done, then waits for the asset bundle update coroutine.
        yield return new UnityEngine.WaitForSeconds(.5f); 
        DownloadMG.Ins.UpdateConfigDB();

        while (!DownloadMG.Ins.getIsConfigDown())
        { 
			yield return null; 
		} 

		yield return DownloadMG.Ins.StartCoroutine ("UpdateAssetBundles");
    }

    public override IEnumerator OutState()
    {
        yield return null;
    }

    public override void Release()
    {
    }
}
