/*
 * Shows one guild boss damage milestone: its damage threshold, up to two reward items, and a claim
 * button. The button's state follows the guild's total damage and the record of claimed rewards.
 * setData stores the config and redraws, and a click asks GuildMG for that milestone's reward.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GuildBossDamageRewardItemLogic : MonoBehaviour {

    public GameObject RewardBtn;

    public GameObject GridLayer;

    public UILabel DamageValueLabel;

    private UnionBossConfig m_config;

    private void Awake()
	{
        UIEventListener.Get(RewardBtn).onClick = OnRewardBtnClick;
	}

    void RefreshUI()
    {
        UnityUtility.SetChildObjectValue(RewardBtn, "Label", Localization.instance.Get("Guild_Boss_204"));

        DamageValueLabel.text = m_config.DmgMin.ToString();

        // GridLayer must have at least two children, one per reward slot; a slot whose item id has
        // no item config is hidden.
        Transform child0 = GridLayer.transform.GetChild(0);

        if (child0 != null)
        {
            ItemConfig itemConfig1 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_config.ItemId1);

            if (itemConfig1 == null)
            {
                child0.gameObject.SetActive(false);
            }
            else
            {
                child0.gameObject.SetActive(true);

                child0.GetComponent<itemLogic>().setIconState(itemConfig1, m_config.ItemNum1);
            }
        }


        Transform child1 = GridLayer.transform.GetChild(1);

        if (child1 != null)
        {
            ItemConfig itemConfig2 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_config.ItemId2);

            if (itemConfig2 == null)
            {
                child1.gameObject.SetActive(false);
            }
            else
            {
                child1.gameObject.SetActive(true);

                child1.GetComponent<itemLogic>().setIconState(itemConfig2, m_config.ItemNum2);
            }
        }


        // The grid is laid out again after the slot visibility changes.
        GridLayer.GetComponent<UIGrid>().Reposition();

        setRewardBtnState();
    }

    private void setRewardBtnState()
    {
        var bossInfo = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info;
        // There are three outcomes. If the threshold is reached and the reward is already claimed,
        // the button is disabled. If it is reached and unclaimed, the button is enabled. If boss
        // info is missing or damage is below DmgMin, the button is disabled with the not-reached
        // label. For example, a total of 5000 against DmgMin 3000 counts as reached.
        if (bossInfo != null && Convert.ToInt32(bossInfo.total_damage) >= m_config.DmgMin)
        {
            if (Singleton<DataCenter>.Ins.m_GuildData.ifHasRewardedInBossDamage(m_config.ID))
            {
                RewardBtn.GetComponent<UIButton>().isEnabled = false;
                UnityUtility.SetChildObjectValue(RewardBtn, "Label", Localization.instance.Get("Guild_Reward_104"));
            }
            else
            {
                RewardBtn.GetComponent<UIButton>().isEnabled = true;
                UnityUtility.SetChildObjectValue(RewardBtn, "Label", Localization.instance.Get("Guild_Reward_103"));
            }
        }
        else  // 未达标
        {
            RewardBtn.GetComponent<UIButton>().isEnabled = false;
            UnityUtility.SetChildObjectValue(RewardBtn, "Label", Localization.instance.Get("Guild_Boss_207"));
        }
    }

    public void setData(UnionBossConfig _config)
    {
        m_config = _config;
        RefreshUI();
    }

    /// <summary>
    /// 设置是否可以领取的状态
    /// </summary>
    /// <param name="canRewarded"></param>
    public void setRewardState(bool canRewarded)
    {
        // Hides or shows the whole button, separately from the enabled state set in
        // setRewardBtnState.
        RewardBtn.SetActive(canRewarded);
    }

    /// <summary>
    /// 领取里程碑的奖励
    /// </summary>
    /// <param name="obj"></param>
    private void OnRewardBtnClick(GameObject obj)
    {
        List<int> ids = new List<int>();
        ids.Add(m_config.ID);

        // Checks myGuildInfo.boss_damage rather than the boss_info total used for the button
        // state. At zero it shows an alert and sends no request.
        if (Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.boss_damage == 0)
        {

            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000159), null, null);
            return;
        }

        // The request takes a list of milestone ids, and a click always sends just this one.
        Singleton<GuildMG>.Ins.GetGuildBossDamageReward(ids);
        
    }
}
