/*
 * Reward screen shown after a battle, shared by several level modes. Start calls SetData to pick a
 * score, an item list and a score format from the current combat mode. It then tweens the score
 * with HOTween and adds reward items one at a time in a coroutine. Each animation sets its own
 * finished flag, and OnClick does nothing until both are set. Modes without a case in SetData keep
 * a score of 0 and no items, so both flags are set at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

using Cmd;

public class ArcadeResultCalculatePanelLogic : MonoBehaviour
{
    public UILabel RewardScoreLabel;
    public GameObject RweardItemsRoot;
    /// <summary>
    /// Public so HOTween can tween it by name; Update shows whatever value the tween has reached.
    /// </summary>
    public int RewardScoreValue;
    public BoxCollider boxCollider;
    public UILabel ClickToContinueLabel;
    public GameObject GuildBossNode;

    private bool _IsValueAnimFinished = false;
    private bool _IsRewardItemAnimFinished = false;

    private int _RewardValue = 0;
    private List<ItemData_Response> _RewardItems;

    /// <summary>
    /// Stays empty for modes that never assign it, such as GuildBoss and Gem. Formatting an empty
    /// string yields empty, so the score label is blank for them.
    /// </summary>
    private string _ScoreLabelStr = string.Empty;


	void Start ()
    {
        ClickToContinueLabel.text = Localization.Localize("prefabs_08_01");
        
        SetData();

        boxCollider.enabled = true;

	    // The tween runs for 1 second from RewardScoreValue's current value to _RewardValue. A
	    // value of 0 runs no tween and sets the flag directly.
	    if (_RewardValue > 0)
	    {
            // The "RewardScoreValue" string must match the field name, since HOTween looks the
            // property up by name.
            Holoville.HOTween.HOTween.To(this, 1, new TweenParms().Prop("RewardScoreValue", _RewardValue).OnComplete(OnDamageValueAnimComplited));
	    }
	    else
	    {
	        _IsValueAnimFinished = true;
	    }

        // Null means there are no items. An empty list still starts the coroutine, which sets its
        // flag after zero iterations.
        if (_RewardItems == null)
        {
            _IsRewardItemAnimFinished = true;
        }
        else
        {
            StartCoroutine(AddRewardItems());
        }
	}

    void Update()
    {
        this.RewardScoreLabel.text = string.Format(_ScoreLabelStr, RewardScoreValue);
    }

    #region Functions

    private void SetData()
    {
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.GuildBoss:
                _RewardValue = Singleton<DataCenter>.Ins.m_CombatData.killed;
                _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                this.setGuildNodeState();
                break;
            case LevelMode.GoblinChallenge:
                _RewardValue = Singleton<DataCenter>.Ins.m_CombatData.killed;
                _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                _ScoreLabelStr = Localization.Localize("YongZheMiGong_Text_001");
                break;
            case LevelMode.GiantChallenge:
                _RewardValue = Singleton<DataCenter>.Ins.m_CombatData.killed;
                _ScoreLabelStr = Localization.Localize("YongZheMiGong_Text_002");
                // Broadcasts a level-up for each chosen role from its combat actor data. Every
                // heroID must be a key in m_CombatActorDatas, or the dictionary indexer throws.
                foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_PlayerData.choosedRole)
                {
                    ActorData actor = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[roleData.heroID];
                    Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_LevelUp, roleData.heroID, actor._TargetLevel, actor._TargetExp);
                }
                break;
            case LevelMode.Arcade:
                // Arcade uses the fixed DungeonScoreBase setting as its score, not the combat kill
                // count.
                _RewardValue = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DungeonScoreBase").Value;
                _RewardItems = Singleton<ArcadeMG>.Ins._ArcadeRewardItems.list;
                _ScoreLabelStr = Localization.Localize("Dungeon_Text_001");
                break;
            case LevelMode.StrengthenStone:
            case LevelMode.Gem:
                _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                break;
            case LevelMode.Yuanzheng:
                _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                break;
            case LevelMode.FriendChallange:
                _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                break;
        }
    }

    #endregion

    void OnClick()
    {
        // Both branches wait for both animations; LevelMG's presence only decides whether to
        // advance the level flow or just destroy the panel.
        if (LevelMG.Ins != null)
        {
            if (_IsValueAnimFinished && _IsRewardItemAnimFinished)
            {
                LevelMG.Ins.SwitchToLevelState(LevelState.FinishOneLevel);
            }
        }
        else
        {
            if (_IsValueAnimFinished && _IsRewardItemAnimFinished)
            {
                GameObject.Destroy(gameObject);
            }
        }
    }

    #region Animation
    
    IEnumerator AddRewardItems()
    {
        // The centering script is given the final item count before any item exists, and only then
        // enabled.
        this.RweardItemsRoot.GetComponent<UIGridOnCenterScript>().m_TotalItems = _RewardItems.Count;
        this.RweardItemsRoot.GetComponent<UIGridOnCenterScript>().enabled = true;

        foreach (ItemData_Response itemData in _RewardItems)
        {
            // The delay comes before each item, so n items take about 0.3·n seconds; for example,
            // 4 items take about 1.2 s before the finished flag is set.
            yield return new WaitForSeconds(0.3f);

            var prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;
            GameObject go = NGUITools.AddChild(this.RweardItemsRoot, prefabItem);
            AwardItemSlot sc = go.GetComponent<AwardItemSlot>();
            sc.SetItemByConfig(itemData.itemidx, true, Vector3.zero, itemData.itemnum);
            UIGrid g = RweardItemsRoot.GetComponent<UIGrid>();
            // Repositioning after every add keeps the grid laid out while items appear one by one.
            g.Reposition();
        }

        _IsRewardItemAnimFinished = true;
    }

    #endregion

    #region GuildBoss

    private void setGuildNodeState()
    {
        Vector3 oldPos = this.RweardItemsRoot.transform.localPosition;
        // Guild boss mode moves the reward row to y = -200 and keeps its x and z.
        this.RweardItemsRoot.transform.localPosition = new Vector3(oldPos.x, -200f, oldPos.z);
        this.GuildBossNode.SetActive(true);
        // Children are found by name, so renaming DamageNode, TodayTotalDamage, MyThisDamage,
        // Player1 or Player2 in the prefab breaks these lookups.
        GameObject damageNode = this.GuildBossNode.transform.FindChild("DamageNode").gameObject;
        UILabel todayTotalDamage = damageNode.transform.FindChild("TodayTotalDamage").GetComponent<UILabel>();
        UILabel thisTotalDamage = damageNode.transform.FindChild("MyThisDamage").GetComponent<UILabel>();
        UILabel damage1 = damageNode.transform.FindChild("Player1").GetComponent<UILabel>();
        UILabel damage2 = damageNode.transform.FindChild("Player2").GetComponent<UILabel>();
        damage1.gameObject.SetActive(false);
        damage2.gameObject.SetActive(false);
        System.Collections.Generic.Dictionary<string, int> otherDamage = Singleton<DataCenter>.Ins.m_GuildData.otherPlayerDamage;
        // Summed as a long; for example, myDamage 300 and boss_damage 1200 give a total of 1500.
        long totalDamage = Singleton<DataCenter>.Ins.m_GuildData.myDamage + Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.boss_damage;
        int total = otherDamage.Count;
        todayTotalDamage.text = string.Format(Localization.instance.Get("Guild_Boss_407"), totalDamage);
        thisTotalDamage.text = string.Format(Localization.instance.Get("Guild_Boss_408"), Singleton<DataCenter>.Ins.m_GuildData.myDamage);

        int nNumber = 0;
        // Only the first two keys in dictionary enumeration order are shown, not the two largest.
        // Further entries are ignored, and labels with no entry stay hidden.
        foreach (string dataName in otherDamage.Keys)
        {
            nNumber++;
            if (nNumber == 1)
            {
                damage1.gameObject.SetActive(true);
                damage1.text = string.Format(Localization.instance.Get("Guild_Boss_409"), dataName, otherDamage[dataName]);
            }
            if (nNumber == 2)
            {
                damage2.gameObject.SetActive(true);
                damage2.text = string.Format(Localization.instance.Get("Guild_Boss_409"), dataName, otherDamage[dataName]);
            }
        }
        damageNode.GetComponent<UIGrid>().Reposition();
    }
    #endregion

    #region TweenDelegate

    /// <summary>
    /// HOTween calls this when the score tween ends.
    /// </summary>
    void OnDamageValueAnimComplited(TweenEvent p_callbackData)
    {
        _IsValueAnimFinished = true;
    }

	#endregion
}
