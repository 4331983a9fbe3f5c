/*
 * Shows one guild contribution reward. setData stores the config, works out the state and redraws.
 * The state is Locked while daily contribution is below ActiveNum; otherwise it is Rewarded if
 * already claimed, or Available if not. Only Available enables the collider, so only then can
 * OnClick ask GuildMG for the reward by ID. Start applies the claimed-mark textures.
 */
using UnityEngine;

public class RewardItemLogic : MonoBehaviour
{
	//CS:SetupPrefab_Start
    public GameObject Item;
    public UISprite Bg;
    public GameObject HasRewardMarkNode;
    public GameObject CanRewardMarkNode;
    public GameObject ContributionNode;   //贡献低于要求的时候显示
    public UILabel ContributionCountsLabel;
    public UILabel RewardStateLabel;
    //CS:SetupPrefab_End

	public int ID;
	

	UnionActiveConfig m_config;

	LevelFloorStarRewardState _RewardState;
	int _ItemConfigId;
	int _ItemNum;

    void OnClick()
	{
		Singleton<GuildMG>.Ins.GetGuildContributionReward(ID);
	}

	void Start()
	{
		setHasRewardMark();
	}

    void setRewardState()
    {
        // With an ActiveNum of 100, a contribution of 99 gives Locked, and 100 moves on to the
        // claimed check.
        if (Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().daily_contribution < m_config.ActiveNum)
        {
            _RewardState = LevelFloorStarRewardState.Locked;	
        }
        else
        {
            if (Singleton<DataCenter>.Ins.m_GuildData.ifHasRwardedInContribution(m_config.ID))
            {
                _RewardState = LevelFloorStarRewardState.Rewarded;   
            }
            else
            {
                _RewardState = LevelFloorStarRewardState.Available; 
            }
        }
		
    }

	void RefreshUI()
	{
		ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ItemConfigId);
		Item.GetComponent<itemLogic>().setIconState(config, _ItemNum);
		
		ContributionCountsLabel.text = m_config.ActiveNum.ToString();

        if (_RewardState == LevelFloorStarRewardState.Locked)
        {
            HasRewardMarkNode.SetActive(false);
            CanRewardMarkNode.SetActive(false);
            
            ContributionNode.SetActive(true);

            RewardStateLabel.text = string.Empty;
            // Turning off the collider stops OnClick, so a Locked or Rewarded item can't be
            // clicked.
            GetComponent<BoxCollider>().enabled = false;
        }
        else if (_RewardState == LevelFloorStarRewardState.Available)
        {
            HasRewardMarkNode.SetActive(false);
            CanRewardMarkNode.SetActive(true);

            ContributionNode.SetActive(false);

            RewardStateLabel.text = Localization.instance.Get("Reward_001");
            GetComponent<BoxCollider>().enabled = true;
        }
        else if (_RewardState == LevelFloorStarRewardState.Rewarded)
        {
            HasRewardMarkNode.SetActive(true);
            CanRewardMarkNode.SetActive(false);

            ContributionNode.SetActive(false);

            RewardStateLabel.text = Localization.instance.Get("Reward_002");
            GetComponent<BoxCollider>().enabled = false;
        }
	}

	void setHasRewardMark()
	{
		UITexture texture1 = HasRewardMarkNode.transform.FindChild("Mark1").GetComponent<UITexture>();
		UITexture texture2 = HasRewardMarkNode.transform.FindChild("Mark2").GetComponent<UITexture>();
		
		TexTexture tex1 = Singleton<TextureAtlasMG>.Ins.getTextureByName(@"slot_00", "IconAtlas");
		TexTexture tex2 = Singleton<TextureAtlasMG>.Ins.getTextureByName(@"shade_16", "IconAtlas");

		if (tex1 != null)
		{
			tex1.setUITexture(texture1);
		}
		if (tex2 != null)
		{
			tex2.setUITexture(texture2);
		}
		
		// The depth values put the shade at 5 above the slot frame at 4.
		texture1.depth = 4;
		texture2.depth = 5;
	} 

	/// <summary>
	/// setData must run before RefreshUI or setRewardState(state), because both read m_config.
	/// </summary>
	public void setData(UnionActiveConfig config)
	{
		m_config = config;

		ID = m_config.ID;
		_ItemConfigId = m_config.ActiveReward;
		_ItemNum = m_config.RewardNum;

		setRewardState();
		RefreshUI();
	}

    /// <summary>
    /// This sets the state directly instead of working it out from the guild data, then redraws.
    /// </summary>
    public void setRewardState(LevelFloorStarRewardState state)
    {
        _RewardState = state;
        RefreshUI();
    }
}
