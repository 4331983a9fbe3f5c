/*
 * Drives the combat HUD. Awake localizes the credit labels and wires the button handlers. The
 * caller then picks one set* method for the level mode. That method hides the normal panel, shows
 * the mode's panel, and fills any versus labels. It then starts, by string name, a coroutine that
 * either mirrors DataCenter combat counters every frame or ticks a countdown once per second and
 * sends Level_Failed when it runs out. Separately, the next-room arrow is shown to a manual player
 * or skipped after a configured delay in auto mode, and the speed-up button toggles the global
 * Time.timeScale.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class LevelInfoPanelScript : MonoBehaviour
{
    public UILabel roomInfoLabel;
    public UILabel levelTitle;
    public UILabel ChallengeLimitLabel;
    public UILabel ArenaLimitLabel;
    public UILabel ArenaCombatCountLabel;
    public UILabel GuildBossCombatCountLabel;
    public GameObject nextRoom;
    public GameObject btnCrack;

    //Normal Level
    public GameObject GoNormalPanel;
    public GameObject GoArcadePanel;
    public GameObject GoGoblinPanel;

    public GameObject GoChallengePanel;
    public GameObject GoArcadeCrack;

    public GameObject GoSpeedUpBtn;
    public GameObject GoArenaPanel;

    public GameObject GoGuildBossPanel;

    public UILabel SpeedUpBtnLabel;

    public LevelTimeCountDownLogic LevelTimeCountDown;
    /// <summary>
    /// Only UpdateSpeedUpBtn turns this flag into an actual Time.timeScale value. Set it through
    /// OnGoSpeedUpBtnClicked or ShowSpeedupBtn, not directly.
    /// </summary>
    public bool IsSpeedupEnabled = false;


    public LevelTalkBlockPanelScript LevelTalkBlockPanel;

    public GameObject StarProgressBar;
    
    //Team
    public UILabel CreditSelf;
    public UILabel CreditOther;

    public UILabelAnimSetter LabelTime;

    //Arcade Level
    public UILabelAnimSetter LabelKilled;
    /// <summary>
    /// Holds the last kill count shown. The label is refreshed only when the combat count rises
    /// above it, so a lower count leaves the label unchanged.
    /// </summary>
    private int _CurrentKilled = 0;

    //Gobin Level
    public UILabelAnimSetter labelGoblinKilled;
    public UILabelAnimSetter labelGoblinEscaped;
    /// <summary>
    /// These counters are shared by UpdateGoblin and UpdateBoss, which both write
    /// labelGoblinKilled.
    /// </summary>
    private int _currentGoblinKilled = 0;
    private int _currentGoblinEscaped = 0;

    /// <summary>
    /// The three crack targets share the one OnCrack handler. Awake runs before Start, so these
    /// labels and buttons must be assigned in the prefab by then.
    /// </summary>
    public void Awake()
    {
        CreditSelf.text = Localization.Localize("prefabs_55_01");
        CreditOther.text = Localization.Localize("prefabs_55_01");

        UIEventListener.Get(btnCrack).onClick = OnCrack;
        UIEventListener.Get(GoArcadeCrack).onClick = OnCrack;
        UIEventListener.Get(labelGoblinKilled.gameObject).onClick = OnCrack;

        UIEventListener.Get(nextRoom).onClick = OnNextRoom;
        UIEventListener.Get(GoSpeedUpBtn).onClick = OnGoSpeedUpBtnClicked;
    }

    void Update()
    {
        // Returns early on frames before the data center or player data exist.
        if (DataCenter.Ins == null || DataCenter.Ins.m_PlayerData == null)
        {
            return;
        }

        if (DataCenter.Ins.m_PlayerData.IsAutoMode)
        {
            // 自动战斗模式直接进入下一层
            if(nextRoom.activeSelf)
            {
                // In auto mode an arrow made visible elsewhere is hidden at once. Because the
                // branch only runs while the arrow is active, NextRoom is scheduled once per
                // appearance. Invoke takes seconds, and int.Parse throws FormatException if the
                // setting is not a whole number.
                nextRoom.SetActive(false);
                Invoke("NextRoom", int.Parse( ConfigMG.Ins.m_SettingTable.GetConfigByKey("AutoCombatEnterNextRoomDelay").Value));
            }
        }
        
    }

    /// <summary>
    /// This is the same auto-mode rule as in Update, applied at the moment the arrow would appear.
    /// A manual player gets the clickable arrow, while auto mode schedules the room change instead.
    /// </summary>
    public void showArrow()
    {
        if (!DataCenter.Ins.m_PlayerData.IsAutoMode)
        {
            nextRoom.SetActive(true);
            return;
        }

        nextRoom.SetActive(false);

        Invoke("NextRoom", int.Parse(ConfigMG.Ins.m_SettingTable.GetConfigByKey("AutoCombatEnterNextRoomDelay").Value));
    }

    public void ShowStarProgressBar()
    {
    }

    /// <summary>
    /// Called only through Invoke by its string name, so renaming it silently stops auto mode from
    /// advancing. It sends the same event as a manual click on the arrow.
    /// </summary>
    private void NextRoom()
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Enter_Next_Room);
        nextRoom.SetActive(false);
    }

    public void OnNextRoom(GameObject go)
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Enter_Next_Room);
        nextRoom.SetActive(false);
    }

    public void OnCrack(GameObject go)
    {

    }

    void OnGoSpeedUpBtnClicked(GameObject go)
    {
        IsSpeedupEnabled = !IsSpeedupEnabled;
        UpdateSpeedUpBtn();
    }

    /// <summary>
    /// Time.timeScale is global, so the 10x speed also speeds up every WaitForSeconds countdown
    /// below and scaled-time effect lifetimes. Enabling hides the button and force-closes any talk
    /// block panel. Disabling restores 1x and resets the button label.
    /// </summary>
    void UpdateSpeedUpBtn()
    {
        if (IsSpeedupEnabled)
        {
            Time.timeScale = TimeModSpeed;
            GoSpeedUpBtn.SetActive(false);
            if (LevelTalkBlockPanel != null)
            {
                LevelTalkBlockPanel.ForceClose();
            }
        }
        else
        {
            Time.timeScale = DefaultTimeModSpeed;
            SpeedUpBtnLabel.text = Localization.Localize("level_jump_story");

        }
    }

    public void setRoomInfoLabel(int current, int max)
    {
        // The shown maximum is one less than the value passed in. For example, current 2 and max 6
        // display "2/5".
        roomInfoLabel.text = string.Format("{0}/{1}", current.ToString(), (max - 1).ToString());
    }

    public void showLevelTitle(string _levelTitle)
    {
        levelTitle.text = _levelTitle;
        // The title stays opaque for 3 seconds, then fades to transparent over 1 second. Each call
        // adds another TweenAlpha component to the same label object.
        TweenAlpha tweenAlpha = levelTitle.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.delay = 3.0f; 
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0;
        tweenAlpha.duration = 1f;
    }

    void ShowVsInfo()
    {
        // The child paths are looked up by name at run time. If the prefab lacks any of them,
        // FindChild returns null and the following GetComponent throws NullReferenceException.
        Transform Trans = GoChallengePanel.transform.FindChild("VsInfo").FindChild("OffSet");
        Trans.FindChild("Self/Self").GetComponent<UILabel>().text = DataCenter.Ins.m_PlayerData.PlayerName;
        Trans.FindChild("Self/fightCapacity").GetComponent<UILabel>().text = DataCenter.Ins.m_ChallengeData.myArenaInfo.score.ToString();

        Trans.FindChild("Target/target").GetComponent<UILabel>().text =DataCenter.Ins.m_ChallengeData.m_ChallengePlayer.PlayerName;
        Trans.FindChild("Target/fightCapacity").GetComponent<UILabel>().text = DataCenter.Ins.m_ChallengeData.m_ArenaRole.score.ToString();
        
    }

    /// <summary>
    /// Show VsInfo of Coliseum
    /// </summary>
    void ShowVSInfoArena()
    {
        Transform win = GoArenaPanel.transform.FindChild("VsInfo").FindChild("OffSet");

        win.FindChild("Self/Self").GetComponent<UILabel>().text = DataCenter.Ins.m_PlayerData.PlayerName;

        // currentTargetId must be a key of m_TargetColiseumDataDic, otherwise the indexer throws
        // KeyNotFoundException.
        int id = DataCenter.Ins.m_ColiseumData.currentTargetId;
        win.FindChild("Target/target").GetComponent<UILabel>().text = DataCenter.Ins.m_ColiseumData.m_TargetColiseumDataDic[id].m_ChallengeData.rolename;

        // The localized format string receives a fixed argument of 1.
        ArenaCombatCountLabel.text = string.Format(Localization.Localize("JueDouText_005"), 1);

    }

    void ShowYuanzhengInfo()
    {
        Transform Trans = GoChallengePanel.transform.FindChild("VsInfo").FindChild("OffSet");
        Trans.FindChild("Self/Self").GetComponent<UILabel>().text = DataCenter.Ins.m_PlayerData.PlayerName;
        Trans.FindChild("Self/fightCapacity").GetComponent<UILabel>().text = DataCenter.Ins.m_YuanzhengData.myFightCapacity.ToString();

        Trans.FindChild("Target/target").GetComponent<UILabel>().text = DataCenter.Ins.m_YuanzhengData.m_ChallengePlayer.PlayerName;
        Trans.FindChild("Target/fightCapacity").GetComponent<UILabel>().text = DataCenter.Ins.m_YuanzhengData.m_ChallengePlayer.fightingCapacity.ToString();

        // Both sides' name labels receive the same localized string.
        Trans.FindChild("Self/name").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_30_10");
        Trans.FindChild("Target/name").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_30_10");
    }

    void ShowFriendChallangeInfo()
    {
        Transform Trans = GoChallengePanel.transform.FindChild("VsInfo").FindChild("OffSet");
        Trans.FindChild("Self/Self").GetComponent<UILabel>().text = DataCenter.Ins.m_PlayerData.PlayerName;
        Trans.FindChild("Self/fightCapacity").GetComponent<UILabel>().text = DataCenter.Ins.m_FriendData.myFightCapacity.ToString();

        Trans.FindChild("Target/target").GetComponent<UILabel>().text = DataCenter.Ins.m_FriendData.m_ChallengePlayer.PlayerName;
        Trans.FindChild("Target/fightCapacity").GetComponent<UILabel>().text = DataCenter.Ins.m_FriendData.m_ChallengePlayer.fightingCapacity.ToString();

        Trans.FindChild("Self/name").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_30_10");
        Trans.FindChild("Target/name").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_30_10");
    }

    void ShowGuildBossChallangeInfo()
    {
        Transform Trans = GoGuildBossPanel.transform.FindChild("VsInfo").FindChild("OffSet");
		// The helper name and helper fight point labels are blanked and not filled here.
		Trans.FindChild("HelperName").GetComponent<UILabel>().text = string.Empty;
		Trans.FindChild("HelperFightPoint").GetComponent<UILabel>().text = string.Empty;
    }

    public void ShowLevelTimeCountDown(int timeLeftInSec, int actorId, bool isDisableOnDie)
    {
        LevelTimeCountDown.StartTimeCountDown(timeLeftInSec, actorId, isDisableOnDie);
    }

    public void OnActorDie(int id)
    {
        LevelTimeCountDown.OnActorDie(id);
    }

    /// <summary>
    /// Whether the button is shown or hidden, speed-up is switched off, which puts Time.timeScale
    /// back to 1 and resets the label.
    /// </summary>
    public void ShowSpeedupBtn(bool isShow)
    {
        GoSpeedUpBtn.SetActive(isShow);
        this.IsSpeedupEnabled = false;
        UpdateSpeedUpBtn();
    }

    /// <summary>
    /// TimeModSpeed is the Time.timeScale used while speed-up is on, and DefaultTimeModSpeed is the
    /// normal rate.
    /// </summary>
    const float TimeModSpeed = 10f;
    const float DefaultTimeModSpeed = 1f;

    public void setArcadeMode()
    {
        GoNormalPanel.SetActive(false);
        GoArcadePanel.SetActive(true);

        // Coroutines are started by string name, so each name must match its method exactly. The
        // loops never end on their own; Unity stops them only when this object is deactivated or
        // destroyed.
        StartCoroutine("UpdateKilled");
    }

    public void setGobinChallenge()
    {
        GoNormalPanel.SetActive(false);
        GoGoblinPanel.SetActive(true);

        StartCoroutine("UpdateGoblin");
    }

    /// <summary>
    /// Reuses the goblin panel, but hides the escaped label because UpdateBoss only tracks kills.
    /// </summary>
    public void setBossChallenge()
    {
        GoNormalPanel.SetActive(false);
        GoGoblinPanel.SetActive(true);

        labelGoblinEscaped.gameObject.SetActive(false);

        StartCoroutine("UpdateBoss");
    }

    public void setChallengeLevel()
    {
        // The challenge panel is shared by the plain, Yuanzheng and friend challenges. Only the
        // Show* helper and the coroutine differ between them.
        GoNormalPanel.SetActive(false);
        GoChallengePanel.SetActive(true);

        ShowVsInfo();

        StartCoroutine("UpdateChallengeLimitTime");
    }

    public void setArenaChallenge()
    {
        GoNormalPanel.SetActive(false);
        GoArenaPanel.SetActive(true);
        ShowVSInfoArena();

        StartCoroutine("UpdateArenaLimitTime");
    }

    public void setYuanzhengChallenge()
    {
        GoNormalPanel.SetActive(false);
        GoChallengePanel.SetActive(true);

        ShowYuanzhengInfo();

        StartCoroutine("UpdateYuanzhengLimitTime");
    }

    public void setFriendChallenge()
    {
        GoNormalPanel.SetActive(false);
        GoChallengePanel.SetActive(true);

        ShowFriendChallangeInfo();

        StartCoroutine("UpdateFriendChallangeLimitTime");
    }

    public void setGuildBossChallange()
    {
        GoNormalPanel.SetActive(false);
        GoGuildBossPanel.SetActive(true);

        ShowGuildBossChallangeInfo();

        StartCoroutine("UpdateGuildBossChallangeLimitTime");
    }

    /// <summary>
    /// Polls the combat data once per frame and forwards a new value to the animated label only
    /// when it has grown.
    /// </summary>
    public IEnumerator UpdateKilled()
    {
        while (true)
        {
            int killed = DataCenter.Ins.m_CombatData.killed;
            if (killed > _CurrentKilled)
            {
                _CurrentKilled = killed;
                LabelKilled.UpdateLabel(killed.ToString());
            }

            yield return null;
        }
    }

    /// <summary>
    /// Kills and escapes are tracked independently, each compared with its own last shown value.
    /// </summary>
    public IEnumerator UpdateGoblin()
    {
        while (true)
        {
            int killed = DataCenter.Ins.m_CombatData.killed;
            int escaped = DataCenter.Ins.m_CombatData.goblinEscaped;

            if (killed > _currentGoblinKilled)
            {
                _currentGoblinKilled = killed;
                labelGoblinKilled.UpdateLabel(killed.ToString());
            }

            if (escaped > _currentGoblinEscaped)
            {
                _currentGoblinEscaped = escaped;
                labelGoblinEscaped.UpdateLabel(escaped.ToString());
            }

            yield return null;
        }
    }

    public IEnumerator UpdateBoss()
    {
        while (true)
        {
            int killed = DataCenter.Ins.m_CombatData.killed;
            if (killed > _currentGoblinKilled)
            {
                _currentGoblinKilled = killed;
                labelGoblinKilled.UpdateLabel(killed.ToString());
            }

            yield return null;
        }
    }

    /// <summary>
    /// Only displays TimeCountDownInSec and never changes it, unlike the Yuanzheng, friend and
    /// guild boss countdowns below.
    /// </summary>
    public IEnumerator UpdateChallengeLimitTime()
    {
        while (true)
        {
                float time = DataCenter.Ins.m_CombatData.TimeCountDownInSec;
                ChallengeLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour( time );
            yield return null;
        }
    }

    public IEnumerator UpdateArenaLimitTime()
    {
        while (true)
        {
            float time = DataCenter.Ins.m_CombatData.TimeCountDownInSec;
            ArenaLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(time);
            yield return null;
        }
    }

    /// <summary>
    /// Owns the countdown. Each pass reads the value, decrements the stored field, waits one scaled
    /// second, and then shows the value read before the decrement. For example, starting from 3,
    /// the labels read 3, 2 and 1 over three seconds. On the third pass the field reaches 0, so
    /// Level_Failed is sent right after "1" is shown and the loop ends. The extra yield adds one
    /// frame to each tick.
    /// </summary>
    public IEnumerator UpdateYuanzhengLimitTime()
    {
        while (true)
        {
            float time = DataCenter.Ins.m_CombatData.TimeCountDownInSec;
            DataCenter.Ins.m_CombatData.TimeCountDownInSec--;
            yield return new WaitForSeconds(1.0f);
            ChallengeLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(time);
            if (DataCenter.Ins.m_CombatData.TimeCountDownInSec <= 0f)
            {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Follows the same per-second decrement, display and failure sequence as
    /// UpdateYuanzhengLimitTime, writing to ChallengeLimitLabel.
    /// </summary>
    public IEnumerator UpdateFriendChallangeLimitTime()
    {
        while (true)
        {
            float time = DataCenter.Ins.m_CombatData.TimeCountDownInSec;
            DataCenter.Ins.m_CombatData.TimeCountDownInSec--;
            yield return new WaitForSeconds(1.0f);
            ChallengeLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(time);
            if (DataCenter.Ins.m_CombatData.TimeCountDownInSec <= 0f)
            {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Follows the same countdown sequence, but shows the time on GuildBossCombatCountLabel.
    /// </summary>
    public IEnumerator UpdateGuildBossChallangeLimitTime()
    {
        while( true )
        {
            float time = DataCenter.Ins.m_CombatData.TimeCountDownInSec;
            DataCenter.Ins.m_CombatData.TimeCountDownInSec--;
            yield return new WaitForSeconds(1.0f);
            GuildBossCombatCountLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(time);
            if (DataCenter.Ins.m_CombatData.TimeCountDownInSec <= 0f)
            {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed);
                break;
            }
            yield return null;
        }
    }
}
