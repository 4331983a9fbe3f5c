/*
 * Lists the donation options for either the guild store or the guild boss, and shows that
 * facility's level and experience progress. setData picks the facility type and must run before
 * Start. Start's RefreshUI filters the staff config table by that type, sorts the matches by ID
 * and builds a four-row pooled scroll list. Each visible row gets its config through
 * ScrollItemDataChange. When a donation succeeds, the level bar and all rows are redrawn so
 * progress and donation costs reflect the new counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildDonatePanelLogic : MonoBehaviour {

	public GameObject BackBtn;
	public GameObject DragPanel;
	public UILabel DonateLabel;
	public UILabel DonateName;
	public UILabel Level;
	public UISlider LevelProgress;
	public UILabel LevelProgressLabel;
	public UILabel ShowLabel;
	public UILabel ShowLabel2;
	//-----------private--------
	private UIDraggablePanelEx m_DraggablePanel;
	/// <summary>
	/// Holds the enum's zero value if setData has not been called before Start.
	/// </summary>
	private EUnionStaffType m_type;
	/// <summary>
	/// Filled in RefreshUI; rows index into it by data position.
	/// </summary>
	private List<UnionStaffConfig> m_UnionStaffConfigList = new List<UnionStaffConfig>();
	// Use this for initialization
	void Awake () {
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Donate_Guild_Success,DonateSuccess);
		UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
		m_DraggablePanel = DragPanel.GetComponent<UIDraggablePanelEx>();
		DonateLabel.text = Localization.instance.Get("Guild_Donate_101");
		ShowLabel2.text = Localization.instance.Get("Guild_Donate_Reset");
	}

	void Start()
	{
		RefreshUI();
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Donate_Guild_Success,DonateSuccess);
	}

	void DonateSuccess(int pid)
	{
		RefreshLevelNode();
		UpdateAllItems();
	}

	void RefreshLevelNode()
	{
		if (m_type == EUnionStaffType.GuildStore)
		{
			// Store level and experience come from the player's own guild data. The level selects
			// a config row at a fixed offset, so shop level 2 reads key 380001002.
			int shopLevel = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shoplv;
			int shopExp = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shopexp;
			int maxExp = 0;
			UnionMainConfig config = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(shopLevel + 380001000);
			maxExp = config.UnionExp;
			DonateName.text = Localization.instance.Get("Guild_Main_102");
			Level.text = shopLevel.ToString();
			// A UnionExp of -1 marks a level with no further cap, so the bar is shown full with a
			// localized label instead of numbers.
			if (config.UnionExp == -1)
			{
				LevelProgress.sliderValue = 1;
				LevelProgressLabel.text = Localization.instance.Get("Guild_102");
			}
			else
			{
				// Float division gives the fill fraction. For example, 30 of 120 experience sets
				// 0.25 and the label 30/120.
				LevelProgress.sliderValue = (float)shopExp / (float)maxExp;
				LevelProgressLabel.text = shopExp + "/" + maxExp;
			}
			
			ShowLabel.text = Localization.instance.Get("Guild_Donate_Shop");
		}
		else
		{
			int bossLevel = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv;
			int bossExp = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bossexp;
			int maxExp = 0;
			// Boss levels use a separate key range, so boss level 2 reads key 380002002.
			UnionMainConfig config = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(bossLevel + 380002000);
			maxExp = config.UnionExp;
			DonateName.text = Localization.instance.Get("Guild_Main_103");
			
			Level.text = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv.ToString();
			if (config.UnionExp == -1)
			{
				LevelProgress.sliderValue = 1;
				LevelProgressLabel.text = Localization.instance.Get("Guild_102");
			}
			else
			{
				LevelProgress.sliderValue = (float)bossExp / (float)maxExp;
				LevelProgressLabel.text = bossExp + "/" + maxExp;
			}
			
			ShowLabel.text = Localization.instance.Get("Guild_Donate_Boss");
		}
	}
	void RefreshUI()
	{
		Dictionary<int,UnionStaffConfig> dicConfig = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfig();
		foreach(UnionStaffConfig unionStaffConfig in dicConfig.Values)
		{
			if (unionStaffConfig.Type == (int)m_type)
			{
				m_UnionStaffConfigList.Add(unionStaffConfig);
			}
		}
		// Orders the options by ascending ID, because the order of the dictionary's Values is not
		// a defined order.
		m_UnionStaffConfigList.Sort( delegate(UnionStaffConfig left,UnionStaffConfig right) {
			if (left.ID > right.ID)
				return 1;
			else if (left.ID < right.ID)
				return -1;
			else
				return 0;
		});
		RefreshLevelNode();
		setItem();
	}

	void setItem()
	{
		GameObject itemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildDonateItem");
		// Four row objects are created and recycled for any number of options.
		for (int i = 0;i < 4;i++)
		{
			GameObject item1 = NGUITools.AddChild(DragPanel,itemPrefab,true);
			m_DraggablePanel.AddChildGameObject(item1);
			item1.transform.localPosition = new Vector3(item1.transform.localPosition.x,item1.transform.localPosition.y,-1);
		}
		m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
		UpdateAllItems();
	}

	void UpdateAllItems()
	{
		if (m_DraggablePanel != null)
		{
			// Scroll length follows the option count, not the four row objects.
			m_DraggablePanel.ItemMaxCount = m_UnionStaffConfigList.Count;
			m_DraggablePanel.UpdateAllItems(true);
		}
	}

	void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
	{
		// Each redraw calls setData on the row, which also re-reads the donation count. That is
		// why UpdateAllItems after a donation refreshes the costs.
		go.GetComponent<GuildDonateItemLogic>().setData(m_UnionStaffConfigList[iInDataIndex]);
	}

	public void setData(EUnionStaffType type)
	{
		m_type = type;
	}

	void OnBackBtnClick(GameObject obj)
	{
		UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
	}
}
