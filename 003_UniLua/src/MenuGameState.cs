/*
 * The main-menu game state, with two entry paths in InState. With no additionalInfo it subscribes
 * to Initialized_One_Sys and sends server requests through updateInformation. It then waits until
 * OnFinishInitialized has brought countUpdate to zero and QuestMG reports no pending daily quests,
 * showing a logout prompt once if the wait exceeds the configured LoadingTime. After the wait it
 * runs payment, quest and guide setup, loads SC_MainMenu and shows the main scene. With a string
 * tag it loads the scene first, then shows the main scene or a panel chosen by the tag; both paths
 * end by starting the chat heartbeat.
 */
using Engine.Utility;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuGameState : iGameState
{
    /// <summary>
    /// Number of Initialized_One_Sys notifications still awaited. InState sets it to 5 and
    /// OnFinishInitialized decrements it. Extra notifications drive it below zero, which still ends
    /// the wait because the loop tests for &gt; 0.
    /// </summary>
    private int countUpdate;
    /// <summary>
    /// Real-time stamp taken when the wait starts; the timeout check measures elapsed time from it.
    /// </summary>
    private float loadingTime;
    /// <summary>
    /// Keeps the timeout logout prompt from firing more than once per wait.
    /// </summary>
    private bool isPoped;

    public MenuGameState()
    {
    }

    public void Awake()
    {
    }

    public override IEnumerator InState(object addtionalInfo = null)
    {
        // The loading panel started here is stopped at the end of startChangeLevel, once the scene
        // has finished loading.
        Singleton<UIMG>.Ins.ResetZValue();
        LoadingPanelScript.Play();

        if (addtionalInfo == null)
        {
            // The listener is registered before any request is sent, so no early notification is
            // lost; it is removed once the wait loop ends.
            Singleton<NotificationMG>.Ins.AddListener(AllEvent.Initialized_One_Sys, OnFinishInitialized);
            //主界面等待初始化调用数量
            countUpdate = 5;
            loadingTime = Time.realtimeSinceStartup;
            isPoped = false;
            yield return null;
            // Starting the coroutine by name and yielding on it resumes here only after
            // updateInformation has sent its requests. It does not wait for their replies; the
            // loop below counts those.
            yield return StartCoroutine("updateInformation");
            while (countUpdate > 0 || Singleton<QuestMG>.Ins.waitTakenDailyQuest > 0)
            {
                // LoadingTime is re-read and parsed as whole seconds on every frame of the wait;
                // int.Parse throws if the setting is not an integer. Example: with "30", the
                // prompt fires on the first frame at least 30 real seconds after loadingTime.
                int MaxTime = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LoadingTime").Value);
                if (!isPoped && (Time.realtimeSinceStartup - loadingTime >= MaxTime))
                {
                    // The loop keeps waiting after the prompt; isPoped only stops it from being
                    // shown again.
                    SetPanelLogic.Logout(210000109);
                    isPoped = true;
                }
                yield return null;
            }
            Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Initialized_One_Sys, OnFinishInitialized);
			// Everything from here on runs only after all expected notifications have arrived and
			// no daily quest is pending.
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object> (Net.NetProtocol.CP_ORDERS_CHECK, null);
			DebugEx.PDebug ("CP_ORDERS_CHECK" + countUpdate);
            GooglePlaySDKReceiver.Instance.checkThePay();
            PlatformMG.Ins.StartCoroutine("GetSkuDetail");
            Singleton<GlobalMG>.Ins.m_TimeMG = TimeMG.Instance();
            Singleton<QuestMG>.Ins.InitQuestList();
            Singleton<GuideMG>.Ins.CreateMainGuide(Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies);
            // The scene switch happens last, so the main menu is loaded only after the player data
            // has been fetched and set up.
            yield return StartCoroutine("startChangeLevel");

            // The main UI is shown after the scene has loaded, because startChangeLevel was
            // yielded above.
            ShowMainScene();
            Singleton<LoseFocus>.Ins.setIsLoginStatus(true);
        }
        else
        {
            // On a return from elsewhere, the scene is loaded before anything else, with no server
            // wait.
            yield return null;
            yield return StartCoroutine("startChangeLevel");

            // The cast throws if additionalInfo is not a string. The tag then selects what is
            // opened over the loaded scene.
            string ind = (string)addtionalInfo;
            switch (ind)
            {
                case "Level_Finish":
                    // This case does not call ShowMainScene; it opens the level-select panel and
                    // sets ShouldShowMainUI on it instead.
                    GameObject go = UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false, false, UIEffectType.None);
                    LevelPanelLogic sc = go.GetComponent<LevelPanelLogic>();
                    sc.ShouldShowMainUI = true;
                    break;
                case "Arcade_Level_Finish":
                    ShowMainScene();
                    // The score sent is the stored challenge score plus the kill count from the
                    // last combat.
                    Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Progrd_Score_Change, Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().ChallengeScore + Singleton<DataCenter>.Ins.m_CombatData.killed);
                    Singleton<ArcadeMG>.Ins.ShowArcadePanel(true);
                    break;
                case "Challenge_Level_Finish":
                    ShowMainScene();
                    // Most cases below wait one frame between showing the main scene and opening
                    // their panel.
                    yield return null;
                    UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengePanel, true, UIEffectType.SwitchIn);
                    break;
                case "NeedEnhanceGear":
                    ShowMainScene();
                    yield return null;
                    {
                        // The braces scope rolePanel, so the next case can declare a variable with
                        // the same name.
                        GameObject rolePanel = UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn);
                        rolePanel.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.EquipEvolve;
                    }
                    break;
                case "NeedLevelUp":
                    ShowMainScene();
                    yield return null;
                    {
                        GameObject rolePanel = UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn);
                        rolePanel.GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.RoleLevelUp;
                    }
                    break;
                case "NeedNewGear":
                    ShowMainScene();
                    yield return null;
                    UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn).GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.EquipStrengthen;
                    break;
                case "NeedNewEvolve":
                    ShowMainScene();
                    yield return null;
                    UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn).GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.RoleEvolve;
                    break;
                case "OpenNewActivity":
                    ShowMainScene();
                    yield return null;
                    BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_NEW_ACTIVITY, 0);
                    break;
                case "OpenPrayer":
                    ShowMainScene();
                    yield return null;
                    Singleton<PanelJumpMG>.Ins.JumpByPanelType(PanelType.Prayer, null);
                    break;
				case "Arena_Level_Finish":
				ShowMainScene();
					yield return null;
					ColiseumPanelLogic.LoadDataFromSrv ();
				break;

				case "Yuanzheng_Level_Finish":
					ShowMainScene();
					yield return null;
					YuanzhengPanelLogic.getYuanzhengDataAndShow (true);
				break;
				case "Friend_Level_Finish":
					ShowMainScene();
					yield return null;
					UiFactory.Ins.ShowUI(UiPrefabName.FriendPanel, true, true, UIEffectType.SwitchIn);
				break;

				case "GuildBoss_Level_Finish":
					ShowMainScene();
					yield return null;
				{
					// Braced for the same reason, so the next case can reuse the name temp.
					GameObject temp=UiFactory.Ins.ShowModalUI(UiPrefabName.GuildMainPanel, false);
					temp.GetComponent<GuildMainPanelLogic>().setDefaultShowPanel(EGuildDefaultPanelType.GuildBoss);
				}
					break;

				case "Friend_Level_In_Guild_Finish":
					ShowMainScene();
					yield return null;
				{
					GameObject temp=UiFactory.Ins.ShowModalUI(UiPrefabName.GuildMainPanel, false);
					temp.GetComponent<GuildMainPanelLogic>().setDefaultShowPanel(EGuildDefaultPanelType.GuildHall);
				}
				
				break;

				default:
                // Unrecognised tags only show the main scene.
                ShowMainScene();
                yield return null;
                break;
            }
            // The first-entry path gets this call inside updateInformation; this path makes it
            // here instead.
            Singleton<GlobalMG>.Ins.m_MainScene.HeroAnimationDataRedeay();    
        }

        // Reached by both entry paths.
        Singleton<GlobalMG>.Ins.m_ChatMsgController.StartChatNetHeartbeat();
    }

    void ShowMainScene()
    {
        // Shows the main scene UI and broadcasts Add_ThirdPlatForm_Ui, so listeners can add their
        // own UI to it.
        UiFactory.Ins.ShowUI(UiPrefabName.MainScene, false, false, UIEffectType.None);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Add_ThirdPlatForm_Ui);
    }


    //所有需要向服务器询问数据
    //必须放在同一个方法中，因为countUpdate地方初始化
    public IEnumerator updateInformation()
    {
        // Spreads the requests over three frames and returns without waiting for replies.
        // Completion is tracked through countUpdate in InState.
        yield return null;
        //动画
        Singleton<GlobalMG>.Ins.m_MainScene.HeroAnimationDataRedeay();
        //物品信息	
        Singleton<GlobalMG>.Ins.m_PlayDataController.ClearAllItems();
        //邮件信息
        Singleton<GlobalMG>.Ins.m_MainScene.LoadEmailMessageWithSrv();
        // Runs after ClearAllItems, so the item list starts empty before server data refills it.
        Singleton<GlobalMG>.Ins.m_MainScene.LoadAllItemsWithSrv(0);
        //竞技场信息
        Singleton<ArcadeMG>.Ins.RequestArcadeData();
        yield return null;

        //角色信息
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_PFMDATA, null);
        yield return null;

        //请求签到
		if(Singleton<DataCenter>.Ins.m_SignListData == null)
		{
			// The sign-in list is requested only when none is held yet.
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_SIGN, null);
		}

        //请求活动列表
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ACTIVITIES, null);
        Singleton<GlobalMG>.Ins.m_LevelControl.synchronizeWithServer();
        //请求工会信息
        Singleton<GuildMG>.Ins.LoadRoleGuildData();
        //商店
        Singleton<HeroShopMG>.Ins.Init();
        //世界boss
        Singleton<WorldBossMG>.Ins.QueryStartTime();
		//请求任务
		Singleton<QuestMG>.Ins.QueryQuest();
        //请求好友信息
        Singleton<GlobalMG>.Ins.m_FriendController.RefreshFriendList();
		//请求仙人赐福
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_BLESSING, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ROLE_LOAD_AVATAR, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_NEW_ACTIVITY, null);
    }

    IEnumerator startChangeLevel()
    {
        // Yielding the AsyncOperation resumes this coroutine once SC_MainMenu has finished
        // loading.
        AsyncOperation async = Application.LoadLevelAsync("SC_MainMenu");
        yield return async;
        LoadingPanelScript.Stop();
    }

    IEnumerator PreloadLevelPrefabs()
    {
        // Copies the tower table keys into a list, then for each key loads its prefab and adds it
        // under "UI Root (2D)", one per frame.
        List<int> floorConfigs = new List<int>(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig().Keys);
        foreach (int iter in floorConfigs)
        {
            GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/Levels/" + iter) as GameObject;
            NGUITools.AddChild(GameObject.Find("UI Root (2D)"), prefab);
            Debug.Log(iter);
            yield return null;
        }
    }

    public void OnFinishInitialized()
    {
        // Called once per Initialized_One_Sys broadcast while InState is listening.
        countUpdate--;
    }

    public override IEnumerator OutState()
    {
        yield return null;
    }
}
