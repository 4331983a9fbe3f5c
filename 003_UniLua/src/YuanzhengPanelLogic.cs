/*
 * Drives the expedition tower screen, keeping floor labels, a single current-floor marker and the
 * horizontal position of the level strip in step with DataCenter's expedition and level data.
 * Awake subscribes to notifications for load, reset or advance, chest opening, awards and item
 * count, and OnDestroy removes each of them. On a load, the stored tower id becomes a 1-based
 * floor, texts are filled and the strip scrolls. The tween's completion callback then places the
 * marker. A reset or advance first edits lock and pass flags in the shared level data, then
 * refreshes the same views, so the local currentTowerIdx and the stored id must move together.
 */
using UnityEngine;
using Holoville.HOTween;

public class YuanzhengPanelLogic : MonoBehaviour
{
    public GameObject CombatDetailsLabel;
    public GameObject LevelNode;
    public GameObject CloseBtn;
    public GameObject selectDifficultBtn;
    public GameObject rulesBtn;
    public GameObject exchangeBtn;
    public GameObject leftTimesLabel;
    public GameObject restartBtn;
    public UILabel yuanzhengItem;


    private GameObject firstLevel;
    private Vector3 oldLevelPos;
    /// <summary>
    /// 1-based floor used for labels and for finding "Node N" objects; derived from the stored
    /// tower id in setYuanzhengData and advanced or reset alongside it in resetYuanzhengLevel.
    /// </summary>
    private int currentTowerIdx;


    /// <summary>
    /// Chest animator created at most once by playChestAnimation; while it is non-null no further
    /// animator is created.
    /// </summary>
    private DBAnimator _animator;
    /// <summary>
    /// Single current-floor marker instance, created on first use by addJianTou and reparented
    /// between nodes after that.
    /// </summary>
    private GameObject effectGo;
    void Awake()
    {
        // Cleared in this class only by OnCloseBtnClicked.
        Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng = true;
        // Each listener added here is removed with the same handler in OnDestroy, so the
        // notification centre keeps no handler of a destroyed panel.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.On_Load_Yuan_Zheng, setYuanzhengData);
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.On_Reset_Yuan_Zheng, resetYuanzhengLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Open_Chest_Success, playChestSuccessfulAnimation);
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.On_Get_Award_Yuan_Zheng, showYuanzhengAwardItem);
		Singleton<NotificationMG>.Ins.AddListener (AllEvent.Yuan_Zheng_Item_Update,updateYuanzhengItem);
    }  
    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
        UIEventListener.Get(selectDifficultBtn).onClick = OnSelectDifficultBtnClicked;
        UIEventListener.Get(rulesBtn).onClick = OnRulesBtnClicked;
        UIEventListener.Get(exchangeBtn).onClick = onExchangeBtnClicked;
        UIEventListener.Get(restartBtn).onClick = OnRestartBtnClicked;
		// Awake has already subscribed updateYuanzhengItem, so this broadcast fills the item count
		// label as soon as the panel starts.
		Singleton<NotificationMG>.Ins.Broadcast (AllEvent.Yuan_Zheng_Item_Update);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.On_Load_Yuan_Zheng, setYuanzhengData);
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.On_Reset_Yuan_Zheng, resetYuanzhengLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Open_Chest_Success, playChestSuccessfulAnimation);
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.On_Get_Award_Yuan_Zheng, showYuanzhengAwardItem);
		Singleton<NotificationMG>.Ins.RemoveListener (AllEvent.Yuan_Zheng_Item_Update,updateYuanzhengItem);

    }

    void setYuanzhengData()
    {
        // Stored id 0 means floor 1; any other id is offset from 130019000, e.g. 130019004 -
        // 130019000 + 1 gives floor 5.
        currentTowerIdx = Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx == 0 ? 1 : Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx - 130019000 + 1;


        // init reads currentTowerIdx through setCurrentTower, so the floor must be set before this
        // call.
        init();
        // Scrolls to the floor; the tween's completion callback then places the marker.
        moveLevelPos(currentTowerIdx);
    }

    void setText()
    {
        selectDifficultBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_01");
        rulesBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_02");
        exchangeBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_03");
        restartBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_Expedition_05");

        setCurrentTower();
        setLeftResetTimesLabel();
    }

    void addJianTou(GameObject obj)
    {

        // Only the first call loads the prefab; later calls reparent the same instance, so one
        // marker exists at a time.
        if (effectGo == null)
        {
            GameObject go = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_dangqianguanqia_01");
            effectGo = NGUITools.AddChild(obj, go );
        }

        effectGo.transform.parent = obj.transform;
        // Set after reparenting, so the offset is in the new node's local space.
        effectGo.transform.localPosition = new Vector3(0f, 0f, 50f);
    }

    void setJiantou(int currentTowerIdx)
    {

        GameObject lastNodeObj = null;
        // Nodes are found by the name "Node " plus the 1-based floor, e.g. "Node 5"; if none
        // matches, the marker stays where it was.
        UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + currentTowerIdx, ref lastNodeObj);

        if (lastNodeObj == null)
        {

            return;
        }

        addJianTou(lastNodeObj);

    }
    private void HotweenComplete( TweenEvent e) {
        // OnComplete hands back its extra arguments as an object array; element 0 is the floor
        // passed by moveLevelPos, unboxed to int.
        setJiantou((int)((object[])e.parms)[0]);
    }
    void setCurrentTower()
    {
        // Floors up to 40 show progress against the node count, e.g. floor 7 with 40 nodes reads
        // "7 / 40"; above 40 a localized message replaces it.
        if (currentTowerIdx <= 40)
        {
            CombatDetailsLabel.GetComponent<UILabel>().text = currentTowerIdx + " / " + LevelNode.GetComponent<LevelFloorLogic>().LevelNodeLogicList.Count;
        }
        else
        {
            CombatDetailsLabel.GetComponent<UILabel>().text = Localization.instance.Get("ranshaoyuanzheng_001");
        }
    }

    void setLeftResetTimesLabel()
    {
        // The localized text is a format string whose {0} receives the remaining reset count.
        leftTimesLabel.GetComponent<UILabel>().text = string.Format(Localization.instance.Get("prefabs_Expedition_04"), Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount);

    }

    void init()
    {
        setText();
        setYuanzhengLevel();
    }


    void updateYuanzhengItem()
    {
        yuanzhengItem.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum (ResourceType.YUANZHENG_ITEM).ToString ();
    }

    /// <summary>
    /// With the flag true the panel opens modally before the load request goes out; with false only
    /// the request is sent, carrying false instead of null as its payload.
    /// </summary>
    public static void getYuanzhengDataAndShow(bool shouldShowYuanzhengPanel = true)
    {
        if (shouldShowYuanzhengPanel)
        {
            UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengPanel, false);
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_TOWER_LOAD_EXPEDITION, null);
        }
        else
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_TOWER_LOAD_EXPEDITION, false);
        }

    }

    public void setYuanzhengLevel()
    {
        // Difficulty is always Normal here; this runs after every load and after every reset or
        // advance.
        LevelNode.GetComponent<LevelFloorLogic>().setYuanzhengDifficultType(LevelDifficultType.Normal);
    }

    void OnCloseBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
        Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng = false;
    }

    void OnSelectDifficultBtnClicked(GameObject obj)
    {

    }

    void OnRulesBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengRulePanel, false);
    }

    void onExchangeBtnClicked(GameObject obj)
    {
        GameObject storePanelInstance = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel, false);
        storePanelInstance.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.YuanzhengStore, Categories.HeroDebris);
    }

    void OnRestartBtnClicked(GameObject obj)
    {

        // With resets left, a confirmation alert is raised whose confirm callback is
        // resetYuanzheng; with none, an information alert without a callback is shown, so no reset
        // request can be sent.
        if (Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount > 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000137), resetYuanzheng);
        }
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000138));

        }
    }

    void resetYuanzheng()
    {
        // Only sends the request; in this class, lock flags and labels change only in
        // resetYuanzhengLevel.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_TOWER_RESET_EXPEDITON, null);
    }


    void showYuanzhengAwardItem(bool isDirect)
    {
        // isDirect opens the chest panel with the stored tower id plus 400000; otherwise the
        // open-chest event is broadcast with a null payload.
        if (isDirect)
        {
            GameObject obj = UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengChestPanel, false);
            obj.GetComponent<YuanzhengChestPaneLogic>().setLevelData(Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx + 400000);
        }
        else
        {
            Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.On_Open_Chest_Yuan_Zheng, null);
        }
    }


    void showAwardPopBox()
    {
        // Looks up the already open award box by the name Unity gives an instantiated clone.
        GameObject obj = GameObject.Find("AwardPopBox(Clone)");
        obj.GetComponent<AwardPopBox>().setYuanzhengState();
    }

    /// <summary>
    /// true means a reset and false means advancing past the current floor; both paths change
    /// shared level data before labels, difficulty and marker are refreshed.
    /// </summary>
    void resetYuanzhengLevel(bool isReSet)
    {

        if (isReSet)
        {
            // Every level whose config Type is 19 or 20 is locked and marked not passed; levels of
            // other types are left as they are.
            foreach (var item in Singleton<DataCenter>.Ins.m_LevelData.levelInfos.Values)
            {

                int type = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(item.ConfigId).Type;
                if (type == 19 || type == 20)
                {
                    item.isLocked = true;
                    item.isPassed = false;
                }
            }

            setLeftResetTimesLabel();
            currentTowerIdx = 1;
            // Floor 1, where the reset starts again, opens again.
            Singleton<DataCenter>.Ins.m_LevelData.levelInfos[130019000].isLocked = false;
        }
        else
        {
            showAwardPopBox();

            // Marks the stored id passed before incrementing it, then unlocks the next id, e.g.
            // 130019004 becomes passed, 130019005 is unlocked, and the local floor goes from 5 to
            // 6.
            Singleton<DataCenter>.Ins.m_LevelData.levelInfos[Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx].isPassed = true;
            Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx++;

            currentTowerIdx++;
            Singleton<DataCenter>.Ins.m_LevelData.levelInfos[Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx].isLocked = false;
        }

        setCurrentTower();
        setYuanzhengLevel();

        // After a reset the strip scrolls back, and the tween callback then places the marker;
        // when advancing, only the marker moves, without scrolling.
        if (isReSet)
        {
            moveLevelPos(currentTowerIdx);
        }
        else
        {
            setJiantou(currentTowerIdx);
        }



    }

    void moveLevelPos(int oldNodeIndex, int currentNodeIndex)
    {
        if (oldNodeIndex == currentNodeIndex)
        {
            return;
        }

        oldLevelPos = new Vector3(LevelNode.transform.localPosition.x, LevelNode.transform.localPosition.y, LevelNode.transform.localPosition.z);

        GameObject oldNodeObj = null;
        UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + oldNodeIndex, ref oldNodeObj);

        GameObject nodeObj = null;
        UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + currentNodeIndex, ref nodeObj);


        var dis = oldLevelPos.x - (nodeObj.transform.localPosition.x - oldNodeObj.transform.localPosition.x);


        HOTween.To(LevelNode.transform, 1f, new TweenParms().Prop("localPosition", new Vector3(10f, 20f, 30f)).OnComplete(HotweenComplete, currentTowerIdx));


    }

    void moveLevelPos(int currentNodeIdx)
    {
        // Scrolling stops at floor 40, e.g. 45 scrolls as 40; the completion callback still
        // receives the field currentTowerIdx, not the clamped value.
        if (currentNodeIdx > 40)
        {
            currentNodeIdx = 40;
        }



        // Floor 1 sets the strip's x to 25 at once (duration 0), keeping y and z.
        if (currentNodeIdx == 1)
        {
            var oldPos = LevelNode.transform.localPosition;
            HOTween.To(LevelNode.transform, 0, new TweenParms().Prop("localPosition", new Vector3(25f, oldPos.y, oldPos.z)).OnComplete(HotweenComplete, currentTowerIdx));
            return;

        }


        GameObject nodeObj = null;
        UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + currentNodeIdx, ref nodeObj);

        // With no matching node, the marker is hidden instead of being left on an older floor.
        if (nodeObj == null)
        {
            if (effectGo != null)
                effectGo.SetActive(false);
            return;
        }

        Vector3 dPos = nodeObj.transform.localPosition;
        // Nodes at x <= 0 need no scroll, so only the marker is placed.
        if (dPos.x <= 0)
        {
            setJiantou(currentTowerIdx);
            return;
        }

        Vector3 cPos = LevelNode.transform.localPosition;
        // Shifts the strip left by the node's x, e.g. a strip at 25 and a node at 600 give x =
        // -575; duration 0 applies it at once.
        float distance = cPos.x - dPos.x;

        HOTween.To(LevelNode.transform, 0, new TweenParms().Prop("localPosition", new Vector3(distance, cPos.y, cPos.z)).OnComplete(HotweenComplete, currentTowerIdx));

    }

    void playChestAnimation(int _currentTowerIdx)
    {

        GameObject nodeObj = null;
        UnityUtility.FindChildTraversing(LevelNode.transform, "Node " + _currentTowerIdx, ref nodeObj);

        if (nodeObj == null)
        {
            return;
        }

        int currentLevelConfigId = nodeObj.GetComponent<LevelNodeLogic>().CurrentLevelConfigId;
        var levelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLevelConfigId);

        if (levelConfig == null)
        {
            return;
        }

        // Only levels whose config Type is 20 get the chest animation, and the animator check
        // below lets only one be created.
        if (levelConfig.Type != 20)
        {
            return;
        }

        if (_animator != null)
        {
            return;
        }

        _animator = DBAnimationMG.Instance.createOneAnimator("baoxiang", "baoxiang");

        // The animator is parented under the node at zero offset and unit scale, then moved to
        // UILayer before idle plays.
        RoleHeadIamgeAnimation.SetLayer(_animator.transform.gameObject);
        _animator.transform.parent = nodeObj.transform;
        _animator.transform.localPosition = new Vector3(0f, 0f, 0f);
        _animator.transform.localScale = Vector3.one;

        _animator.changeLayer("UILayer");

        _animator.Play("idle", PlayMode.StopSameLayer);

    }

    void playChestSuccessfulAnimation()
    {
        if (_animator == null)
        {
            return;
        }
    }


    void cancelChectAnimation()
    {

        Destroy(_animator);
    }

}
