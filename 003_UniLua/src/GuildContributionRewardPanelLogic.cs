/*
 * Shows the guild contribution reward list and marks rewards as claimed when the server confirms.
 * Awake registers the success listener and the back button. Start copies every UnionActive row,
 * clones one RewardItem per row into the grid, and sets the labels. OnGetRewardSuccess then finds
 * the grid child whose ID matches and switches it to the Rewarded state.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildContributionRewardPanelLogic : MonoBehaviour
{
    public GameObject GridLayer;
    public GameObject BackBtn;
    public UILabel TitleLabel;
    public UILabel DescLabel;
    public UILabel StarPreLabel;
    public UILabel StarCountLabel;
    public UISprite ItemExchangeBasicSprite;

    private int BasicItemId;

    private List<UnionActiveConfig> m_list = new List<UnionActiveConfig>();

    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_Contribution_Reward_Success, OnGetRewardSuccess);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
    }

	// Use this for initialization
	void Start () 
    {
        // The list has to be filled before RefreshUI, which builds one item per entry.
        setRewardList();
        RefreshUI();

        setText();
        
	}
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_Contribution_Reward_Success, OnGetRewardSuccess);
    }

    private void setText()
    {
        
        StarPreLabel.text = Localization.instance.Get("Guild_Reward_102") + ":";
        TitleLabel.text = Localization.instance.Get("Guild_Reward_101");
        // The count comes from the guild detail's daily_contribution at Start and is not refreshed
        // after a claim.
        StarCountLabel.text = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().daily_contribution.ToString();
        DescLabel.text = Localization.instance.Get(string.Empty);

    }

    private void setRewardList()
    {
        // Every row is taken with no filtering, in dictionary value order.
        Dictionary<int, UnionActiveConfig> config = Singleton<ConfigMG>.Ins.m_UnionActiveTable.GetConfig();
        foreach(UnionActiveConfig obj in config.Values)
        {
            m_list.Add(obj);
        }
    }

    private void RefreshUI()
    {
        GameObject itemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/RewardItem");

        for (int i = 0; i < m_list.Count; ++i)
        {
            GameObject item = NGUITools.AddChild(GridLayer, itemPrefab);
            // Appends a 1-based index to each clone's name, e.g. the first item gets 1.
            item.name += (i + 1);

            item.GetComponent<RewardItemLogic>().setData(m_list[i]);
        }
        // Reposition is called once, after every child is added, so the grid lays them out in a
        // single pass.
        GridLayer.GetComponent<UIGrid>().Reposition();
    }

    private void OnGetRewardSuccess(int awardId)
    {
        // Scans every grid child, skips those without RewardItemLogic, and marks all children
        // whose ID matches.
        for (int i = 0; i < GridLayer.transform.childCount; ++i)
        {
            Transform child = GridLayer.transform.GetChild(i);

            RewardItemLogic logic = child.GetComponent<RewardItemLogic>();
            if (logic != null && logic.ID == awardId)
            {
                logic.setRewardState(LevelFloorStarRewardState.Rewarded);
            }
        }
    }

    public void setData()
    {
    }

    #region event
    private void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
    #endregion
}
