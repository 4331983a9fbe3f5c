/*
 * Renders one donation option in the guild donate list and sends a donation when its button is
 * clicked. The owning panel calls setData with a UnionStaffConfig row, which stores it and redraws
 * the three reward labels, the cost icon and amount, and the frame sprite. A click passes that
 * same row to GuildMG.
 */
using System;
using UnityEngine;

public class GuildDonateItemLogic : MonoBehaviour {

	public GameObject DonateBtn;
	public GameObject HasDonateBtn;
	public GameObject Reward1;
	public GameObject Reward2;
	public GameObject Reward3;
	//----------------private-----
	private UnionStaffConfig m_config = null; 
	// Use this for initialization
	void Awake ()
	{
		transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Guild_Donate_102");
		HasDonateBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Guild_Reward_105");
		HasDonateBtn.GetComponent<UIButton>().isEnabled = false;
		HasDonateBtn.SetActive(false);
	}
	void Start()
	{
		UIEventListener.Get(DonateBtn).onClick = OnDonateBtnClick;
	}

	void OnDonateBtnClick(GameObject obj)
	{
		Singleton<GuildMG>.Ins.GuildDonate(m_config);
	}


	void RefreshUI ()
	{
		// Store options show shop experience as the first reward, and any other type shows boss
		// experience. Rewards two and three are the same for both types.
		if (m_config.Type == (int)EUnionStaffType.GuildStore)
		{
			setReward(Reward1,m_config.AddShopExp);
			setReward(Reward2,m_config.AddContribution);
			setReward(Reward3,m_config.AddShopToken);
		}
		else
		{
			setReward(Reward1,m_config.AddBossExp);
			setReward(Reward2,m_config.AddContribution);
			setReward(Reward3,m_config.AddShopToken);
		}
		
		ItemConfig itemConfig = ((ItemConfig)Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_config.ItemID));
		
		UnityUtility.SetChildObjectImage(DonateBtn,"Texture",itemConfig.IconAtlas,itemConfig.IconName,new Vector2(24,23));
		
		int num = Singleton<DataCenter>.Ins.m_GuildData.getDonateCountById(m_config.ID);
		
		// The cost grows by ItemNumUp for each donation already made with this option. For
		// example, ItemNum 10, ItemNumUp 5 and 2 prior donations shows 20.
		UnityUtility.SetChildObjectValue(DonateBtn,"Label",(m_config.ItemNum + num * m_config.ItemNumUp).ToString());
		
		// Subtypes other than these two keep whatever sprite the frame already had.
		if (itemConfig.SubType == (int)EItemSubType.NomalItem)
		{
			transform.FindChild("HeadBg").GetComponent<UISprite>().spriteName = "slot_7";
		}
		else if (itemConfig.SubType == (int)EItemSubType.SuperItem)
		{
			transform.FindChild("HeadBg").GetComponent<UISprite>().spriteName = "slot_7a";
		}
	}

	void setReward(GameObject Reward,int itemId,int num)
	{
		if (Reward == null)
		{
			return ;
		}
		ItemConfig itemConfig = ((ItemConfig)Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId));
		UnityUtility.SetChildObjectImage(Reward,"Texture",itemConfig.IconAtlas,itemConfig.IconName,new Vector2(0,0));
	}

	/// <summary>
	/// Writes the amount, with a leading plus sign, into the Label child of the reward node.
	/// </summary>
	void setReward(GameObject Reward,int nums)
	{
		UnityUtility.SetChildObjectValue(Reward,"Label","+" + nums);
	}

	public void setData(UnionStaffConfig config)
	{
		m_config = config;
		RefreshUI();
	}
}
