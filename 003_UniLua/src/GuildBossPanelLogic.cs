/*
 * Drives the main guild boss screen. Awake subscribes to four notifications and wires seven
 * buttons. It fills the labels, the player's info card and the boss level bar, and starts a
 * coroutine that spawns the boss model. isInGuildBoss stays true while the panel exists and is
 * cleared in OnDestroy. The challenge button checks remaining attempts against the VIP table,
 * picks a random fighting guild member other than the player as helper, and opens the team editor,
 * whose callback sends the enter-battle request. The other buttons open modal panels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Cmd;

public class GuildBossPanelLogic : MonoBehaviour 
{
    public GameObject BackBtn;
    public GameObject ChatBtn;
    public GameObject RewardBtn;
    public GameObject HurtRankBtn;
    public GameObject RuleBtn;

    public GameObject ChallangeBtn;
    public GameObject DonateBtn;


    public GameObject InfoNode;
    public GameObject AnimationNode;
    public GameObject BossNameNode;
    public UILabel BossNameLabel;
    public UILabel LeftChallangeTimesLabel;
    public GameObject FightingNumsNode;
    public GameObject MyInfoNode;

    /// <summary>
    /// Created by setBossAnimation one frame after Awake, so it is null until then.
    /// </summary>
    private DBAnimator _animator;

    /// <summary>
    /// Passed as both arguments to createOneAnimator.
    /// </summary>
    private string bossName = "m14_kulouwang";
   
    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Donate_Guild_Success, DonateSuccess);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Boss_Battle_Update, OnUpdateBossBattle);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Notify, RedPointShowFunc);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(ChatBtn).onClick = OnChatBtnClick;
        UIEventListener.Get(RewardBtn).onClick = OnRewardBtnClick;
        UIEventListener.Get(HurtRankBtn).onClick = OnHurtRankBtnClick;
        UIEventListener.Get(RuleBtn).onClick = OnRuleBtnClick;
        UIEventListener.Get(ChallangeBtn).onClick = OnChallangeBtnClick;
        UIEventListener.Get(DonateBtn).onClick = OnDonateBtnClick;

        // The coroutine runs across the next two frames, after the synchronous setup calls below
        // have finished.
        StartCoroutine("setBossAnimation");
        setText();
        setMyInfoNode();
        setBossInfoNode();
        RedPointShowFunc();

        // Set at the end of Awake and reset in OnDestroy, so it covers the whole lifetime of this
        // panel.
        Singleton<DataCenter>.Ins.m_GuildData.isInGuildBoss = true;
	}

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Donate_Guild_Success, DonateSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Boss_Battle_Update, OnUpdateBossBattle);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Notify, RedPointShowFunc); 

        Singleton<DataCenter>.Ins.m_GuildData.isInGuildBoss = false;
    }

    private void setText()
    {
        UnityUtility.SetChildObjectValue(InfoNode, "Title", Localization.instance.Get("Guild_Boss_108"));
        UnityUtility.SetChildObjectValue(InfoNode, "Label", Localization.instance.Get("Guild_Boss_109"));

        UnityUtility.SetChildObjectValue(RewardBtn, "Label", Localization.instance.Get("Guild_Boss_103"));
        UnityUtility.SetChildObjectValue(HurtRankBtn, "Label", Localization.instance.Get("Guild_Boss_104"));
        UnityUtility.SetChildObjectValue(RuleBtn, "Label", Localization.instance.Get("Guild_Boss_105"));
        UnityUtility.SetChildObjectValue(ChallangeBtn, "Label", Localization.instance.Get("Guild_Boss_102"));
        UnityUtility.SetChildObjectValue(DonateBtn, "Label", Localization.instance.Get("prefabs_41_05"));
        // Same null fallback as OnUpdateBossBattle: no boss_info shows a fighter count of 0.
        if (Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info != null)
        {
            UnityUtility.SetChildObjectValue(FightingNumsNode, "Label",
                string.Format(Localization.instance.Get("Guild_Boss_107"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info.fighting_list.Count));
        }
        else
        {
            UnityUtility.SetChildObjectValue(FightingNumsNode, "Label",
                string.Format(Localization.instance.Get("Guild_Boss_107"), 0));
        }

        // The VIP row key is the player's VIP level plus a fixed offset. Example: a limit of 5
        // with challenge_boss_count 2 passes 3 and 5 into the format string.
        int totalTimes = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel + 320000000).UnionBoss;
        LeftChallangeTimesLabel.text = string.Format(Localization.instance.Get("Guild_Boss_101"), 
            totalTimes - Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.challenge_boss_count, totalTimes);
    }

    private void setMyInfoNode()
    {
        UnityUtility.SetChildObjectValue(MyInfoNode, "TitelLabel", Localization.instance.Get("Guild_Boss_406"));
        UnityUtility.SetChildObjectValue(MyInfoNode, "NameLabel", Singleton<DataCenter>.Ins.m_PlayerData.PlayerName);
        UnityUtility.SetChildObjectValue(MyInfoNode, "Level", Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel.ToString());
        UnityUtility.SetChildObjectValue(MyInfoNode, "Damage", Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.boss_damage.ToString());

        GameObject head = MyInfoNode.transform.FindChild("HeadBtn").gameObject;
        UITexture headTexture = head.GetComponentInChildren<UITexture>();
        UISprite headIcon = head.GetComponentInChildren<UISprite>();

        // With no head config the method returns early and leaves the head texture and frame
        // sprite unchanged; the labels above are already set.
        MercenaryHeadConfig headConfig = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.headIconID);
        if(headConfig == null)
        {
            return;
        }

        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(headConfig.ImageIcon, headConfig.ImageAtlas);
        // The texture is only applied when both it and the UITexture exist, but the frame sprite
        // below is set in any case.
        if (texture != null && headTexture != null)
        {
            texture.setUITexture(headTexture);
        }

        // The frame sprite name comes from the head quality, e.g. quality 3 gives "slot_3_1".
        headIcon.spriteName = "slot_" + headConfig.Quality + "_1";
    }

    private void setBossInfoNode()
    {
        BossNameLabel.text = "LV." + Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv + " " +
            Localization.instance.Get("Guild_Boss_106");

        // The UnionMain row key is the boss level plus a fixed offset; that row's UnionExp is the
        // bar's denominator.
        UnionMainConfig config = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv + 380002000);
        int curLevel = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv;
        int curExp = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bossexp;
        int totalExp = config.UnionExp;

        GameObject bar = BossNameNode.transform.FindChild("Progress Bar").gameObject;
        // A UnionExp of -1 shows a full bar with the Guild_102 text instead of a ratio.
        if (config.UnionExp == -1)
        {
            bar.GetComponent<UISlider>().sliderValue = 1.0f;
            UnityUtility.SetChildObjectValue(BossNameNode, "BossLevelLabel", Localization.instance.Get("Guild_102"));
        }
        else
        {
            // Example: bossexp 150 and UnionExp 600 give a slider value of 0.25 and the label
            // "150/600".
            bar.GetComponent<UISlider>().sliderValue = (float)curExp / (float)totalExp;
            UnityUtility.SetChildObjectValue(BossNameNode, "BossLevelLabel", curExp + "/" + totalExp);
        }

        // The boss portrait is always the same atlas sprite, whatever the level.
        UnityUtility.SetChildObjectImage(BossNameNode, "Texture", "MonsterHeadAtlas", "Boss_04", Vector2.zero);
    }

    IEnumerator setBossAnimation()
    {

        // Waits one frame before creating the animator.
        yield return null;

        _animator = DBAnimationMG.Instance.createOneAnimator(bossName, bossName);
        _animator.transform.parent = AnimationNode.transform;

        _animator.transform.localPosition = Vector3.zero;

        // Keeps the panel's own x and z euler angles and sets only y to 180; together with the z
        // scale of -1 this sets the model's facing.
        Vector3 vRotate = transform.localEulerAngles;
        vRotate.y = 180.0f;
        _animator.transform.localEulerAngles = vRotate;
        _animator.transform.localScale = new Vector3(1, 1, -1);
        
        // A second frame passes before the layer, animation speed and color are changed on the new
        // animator.
        yield return null;

        _animator.changeLayer("UILayer");
        // The run clip plays at half speed; the model then cross-fades to idle over 0.3 seconds.
        _animator.animation["run"].speed = 0.5f;
        _animator.changeAnimatorColor(AnimColorState.NormalDiffuse);
        _animator.CrossFade("idle", 0.3f);
    }

    private void randomSelectHelper()
    {
        // No fighting members, or an empty list, means no helper is chosen and the challenge goes
        // ahead without one.
        List<GuildBossFightingPlayerInfo> list = Singleton<DataCenter>.Ins.m_GuildData.getGuildBossFightingMemberList();
        if(list == null || list.Count <= 0)
        {
            return;
        }
        //去除自己
        for(int i = 0; i < list.Count; ++i)
        {
            if(list[i].uid == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
            {
                list.RemoveAt(i);
            }
        }

        if(list.Count <= 0)
        {
            return;
        }

        System.Random random = new System.Random();
        // The upper bound of Next is exclusive, so the index lies in 0 to Count-1.
        int index = random.Next(0, list.Count);

        // The player's own ID is checked again before the choice is sent to GuildBattleMG.
        if (list[index].uid != Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
        {
            Singleton<GuildBattleMG>.Ins.selectHelperById(list[index].uid);
        }
    }

    #region notification
    private void OnShowChatRedPoint(bool show)
    {
        GameObject redPoint = ChatBtn.transform.FindChild("RedPoint").gameObject;
        redPoint.SetActive(show);
    }
    /// <summary>
    /// pid is unused; a donation only redraws the boss name and progress node.
    /// </summary>
    private void DonateSuccess(int pid)
    {
        setBossInfoNode(); 
    }
    private void OnUpdateBossBattle()
    {
        if (Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info != null)
        {
            UnityUtility.SetChildObjectValue(FightingNumsNode, "Label",
                string.Format(Localization.instance.Get("Guild_Boss_107"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info.fighting_list.Count));
        }
        else
        {
            UnityUtility.SetChildObjectValue(FightingNumsNode, "Label",
                string.Format(Localization.instance.Get("Guild_Boss_107"), 0));
        }
    }
    
    /// <summary>
    /// Runs once in Awake and again on each Guild_Notify, so the reward button's red point follows
    /// the guild data.
    /// </summary>
    private void RedPointShowFunc()
    {
        GameObject redPoint = RewardBtn.transform.FindChild("RedPointSprite").gameObject;
        redPoint.SetActive(Singleton<DataCenter>.Ins.m_GuildData.IsGuildBossDamageRewardRedShow());
    }
    #endregion

    #region event
    private void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
    private void OnChatBtnClick(GameObject obj)
    {
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, false, UIEffectType.None);
        panel.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_Guild, 0, string.Empty);
    }
    private void OnRewardBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossDamageRewardPanel, false, UIEffectType.None);
    }
    private void OnHurtRankBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossDamageRankPanel, false, UIEffectType.None);
    }
    private void OnRuleBtnClick(GameObject obj)
    {
       UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossRulePanel, false, UIEffectType.None);
    }
    private void OnChallangeBtnClick(GameObject obj)
    {
        // The same limit as in setText, read again at click time.
        int totalTimes = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel + 320000000).UnionBoss;

        // Once used attempts reach the limit, an alert pops up and the method returns before a
        // helper is chosen or a panel opens.
        if (Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.challenge_boss_count >= totalTimes)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
                MsgAlertType.kNone, new CombatEventData(210100128), null, null);
           return;
        }

        // The helper is chosen before the team editor opens, so the selection already exists when
        // the editor's callback runs.
        randomSelectHelper();

        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
        EditRoleQueue logic = panel.GetComponent<EditRoleQueue>();

        // The battle request is sent only when the team editor invokes this callback, always with
        // argument 0.
        logic.mCallback = () => 
                {
                    Singleton<GuildBattleMG>.Ins.enterBossBattleRequest(0);
                    return;
                };
    }
    private void OnDonateBtnClick(GameObject obj)
    {
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.GuildDonatePanel, false, UIEffectType.None);
        // The donate panel opens with the GuildBoss staff type.
        panel.GetComponent<GuildDonatePanelLogic>().setData(EUnionStaffType.GuildBoss);
    }
    #endregion
}
