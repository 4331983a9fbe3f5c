/*
 * Right side of the arcade panel. It shows the current level's name, gold reward, three drop items
 * and the reset counter, and sends the enter, sweep, one-key sweep and reset buttons to ArcadeMG
 * requests. Start stops before wiring any button when neither templateidx nor templateidx - 1
 * exists in the level table. RefreshUI falls back to templateidx - 1 when only that row exists,
 * and then disables Enter and WipeOut. Server replies come back through the callbacks passed to
 * RequestArcadeEnter.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArcadePanelRightNodeLogic : MonoBehaviour
{
    public GameObject ResetBtn;
    public GameObject WipeOutBtn;
    public GameObject EnterBtn;
    public GameObject WipeOutOneKeyBtn;
    
    public List<AwardItemSlot> AwardItems = new List<AwardItemSlot>();

    public UILabel ResetTimeLabel;
    public UILabel WipeOutTimeLabel;
    public UILabel LevelNameLabel;
    public UILabel LevelRewardGoldLabel;
    public UILabel LevelRewardItemLabel;
    public UILabel EnterLabel;
    public UILabel ResetLabel;
    public UILabel WipeLabel;
    public UILabel WipeOneKeyLabel;

    void Awake()
    {
        // Set in Awake and cleared only in OnDestroy, so the flag stays raised for as long as this
        // component exists.
        Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade = true;
    }
    // Use this for initialization
	void Start ()
    {
        // With neither index configured there is no level row to display, so the node stays
        // unwired and its labels untouched.
        if (!Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx) 
            && !Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 1))
        {
            DebugEx.Error("arcade level config key not exist: " + Singleton<ArcadeMG>.Ins._ArcadeData.templateidx);
            return;
        }
        UIEventListener.Get(ResetBtn).onClick = OnResetBtnClick;
        UIEventListener.Get(WipeOutBtn).onClick = OnWipeOutBtnClick;
        UIEventListener.Get(EnterBtn).onClick = OnEnterBtnClick;
        UIEventListener.Get(WipeOutOneKeyBtn).onClick = OnWipeOutOneKeyBtnClick;

        RefreshUI();
        // Cleared after RefreshUI; only RefreshArcadeWipeOutCD ever writes a countdown into this
        // label.
        WipeOutTimeLabel.text = string.Empty;

        EnterLabel.text = Localization.Localize("prefabs_06_01");
        ResetLabel.text = Localization.Localize("prefabs_06_02");
        WipeLabel.text = Localization.Localize("prefabs_06_03");
        WipeOneKeyLabel.text = Localization.Localize("prefabs_06_04");
	}

    void OnDestroy()
    {
        Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade = false;
    }

    private void OnWipeOutOneKeyBtnClick(GameObject go)
    {
        // A sweep is refused for any level above the highest one recorded. For example,
        // templateidx 12 with highestidx 11 shows the alert.
        if (Singleton<ArcadeMG>.Ins._ArcadeData.templateidx > Singleton<ArcadeMG>.Ins._ArcadeData.highestidx)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210000084), null, null);
            return;
        }
        
        // 查看扫荡VIP等级
        if (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.ArcadeOneKeyMopup) == 0)
        {
            // A zero VIP allowance for one-key mopup shows an alert instead of sending the
            // request.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210000133), null, null);
            return;
        }

        Singleton<ArcadeMG>.Ins.RequestArcadeOneKeyMopup();
    }

    private void OnEnterBtnClick(GameObject go)
    {
        // The enter result arrives asynchronously through OnGetEnterResponse.
        Singleton<ArcadeMG>.Ins.RequestArcadeEnter(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx, true, OnGetEnterResponse);
    }

    private void OnGetEnterResponse(bool isSuccess)
    {
        // The spinner is hidden before the success check, so a failed enter does not leave it on
        // screen.
        MoreMessageSpin.Ins.Hide();

        if (!isSuccess)
        {
            return;
        }

        GameObject tempGo = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
        // The lambda reads templateidx when the role queue calls it, not now, so a change to the
        // index in between changes the level that is broadcast.
        tempGo.GetComponent<EditRoleQueue>().mCallback = () =>
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Arcade_Level, Singleton<ArcadeMG>.Ins._ArcadeData.templateidx);
        };
    }

    private void OnWipeOutBtnClick(GameObject go)
    {
        if (Singleton<ArcadeMG>.Ins._ArcadeData.templateidx > Singleton<ArcadeMG>.Ins._ArcadeData.highestidx)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210000084), null, null);
            return;
        }
        // A sweep reuses the enter request; only a successful reply leads on to
        // RequestArcadeResult in OnGetEnterResponseWipeOut.
        Singleton<ArcadeMG>.Ins.RequestArcadeEnter(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx, true, OnGetEnterResponseWipeOut);
    }

    private void OnGetEnterResponseWipeOut(bool isSuccess)
    {
        if (!isSuccess)
        {
            return;
        }

        Singleton<ArcadeMG>.Ins.RequestArcadeResult(true, true);
    }

    private void OnResetBtnClick(GameObject go)
    {
        // There are three cases. With no free resets and none left to buy, only an alert is shown.
        // With no free resets but purchases left, a price prompt is wired to
        // RequestBuyArcadeResetTime. Otherwise a confirm prompt is wired to RequestArcadeReset.
        if (Singleton<ArcadeMG>.Ins._ArcadeData.resetcount <= 0 && Singleton<ArcadeMG>.Ins._ArcadeData.buyreset <= 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210000124), null, null);
            return;
        }
        if (Singleton<ArcadeMG>.Ins._ArcadeData.resetcount <= 0 && Singleton<ArcadeMG>.Ins._ArcadeData.buyreset > 0)
        {
            // The price comes from the DungeonResetGold setting row and is passed to the prompt as
            // text.
            int Price = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DungeonResetGold").Value;
            
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210000123, Price.ToString(), false, false), Singleton<ArcadeMG>.Ins.RequestBuyArcadeResetTime, null);
            return;
        }

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
            new CombatEventData(210000137), Singleton<ArcadeMG>.Ins.RequestArcadeReset, null);
    }

    void ArcadeResetRequest()
    {
        Singleton<ArcadeMG>.Ins.RequestArcadeReset();
    }

    public void RefreshUI()
    {
        // Picks the index to display: templateidx, or templateidx - 1 when only the previous row
        // is configured. The button branch below uses the same test.
        int templateIdx = Singleton<ArcadeMG>.Ins._ArcadeData.templateidx;
        
        if (!Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
            && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 1))
        {
            templateIdx = Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 1;
        }
        
        LevelConfig levelData = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(templateIdx);
        // Content rows are keyed by the level index plus a fixed offset, so both tables must agree
        // on that offset.
        LevelContentConfig levelContentData = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(templateIdx + 400000);

        LevelNameLabel.text = string.Format(Localization.Localize(levelData.LevelName), levelData.LevelLevel);
        LevelRewardGoldLabel.text = string.Format(Localization.Localize("Dungeon_Text_007"), levelData.RewardGold);
        LevelRewardItemLabel.text = Localization.Localize("Dungeon_Text_008");

        // AwardItems needs at least three slots assigned; each shows one drop with a count of 0.
        AwardItems[0].SetItemByConfig(levelContentData.ItemDrop1, true, Vector3.zero, 0);
        AwardItems[1].SetItemByConfig(levelContentData.ItemDrop2, true, Vector3.zero, 0);
        AwardItems[2].SetItemByConfig(levelContentData.ItemDrop3, true, Vector3.zero, 0);

        // Reads as remaining/total, where total = enter times + (buy times - buyreset) and
        // remaining = total - resetcount. For example, 2 enter, 3 buy, buyreset 1 and resetcount 1
        // give (2 + 2) - 1 = 3, shown as "3/4".
        ResetTimeLabel.text = ((Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldEnterTimes)
             + (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldBuyTimes) - Singleton<ArcadeMG>.Ins._ArcadeData.buyreset))
             - Singleton<ArcadeMG>.Ins._ArcadeData.resetcount).ToString() + "/"
            + (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldEnterTimes)
             + (Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.TestFieldBuyTimes) - Singleton<ArcadeMG>.Ins._ArcadeData.buyreset));

        // The buttons are disabled exactly when the display fell back to templateidx - 1, so an
        // index with no level row of its own can be neither entered nor swept.
        if (!Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
            && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 1))
        {
            EnterBtn.GetComponent<UIButton>().isEnabled = false;
            WipeOutBtn.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            EnterBtn.GetComponent<UIButton>().isEnabled = true;
            WipeOutBtn.GetComponent<UIButton>().isEnabled = true;
        }
    }

    private void RefreshArcadeWipeOutCD()
    {
        // Seconds left = sweeptime - now + 30. For example, sweeptime 1000 at now 990 gives 40,
        // which is shown as a countdown; any result of 0 or less clears the label.
        int time = Singleton<ArcadeMG>.Ins._ArcadeData.sweeptime - (int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) + 30;
        if (time <= 0)
        {
            time = 0;
            WipeOutTimeLabel.text = string.Empty;
        }
        else
        {
            WipeOutTimeLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(time);
        }
    }
}
