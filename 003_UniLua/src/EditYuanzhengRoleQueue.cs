/*
 * Drives a pre-battle team screen. It lists the player's owned heroes in a paged, six-per-row
 * scroll grid that can be filtered by hero type, shows up to four chosen heroes beside the enemy's
 * chosen heroes, sums each side's fighting capacity and displays both final skills. Start decides
 * from the battle preparation type whether hero HP matters, removes dead heroes from the chosen
 * team, and builds the hero lists and row objects before it fills any slot. Chosen heroes live in
 * the DataCenter singleton's choosedRole, which this screen reads and, when HP counts, replaces.
 * Once its checks pass, the start button sends attribute values for every owned hero to the main
 * server; a later On_Check_Hero_Attribute event with type 0 broadcasts the level selection and
 * runs mCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Net;
using lx;

public class EditYuanzhengRoleQueue : MonoBehaviour
{

	public GameObject hasHerosGridLayer;
	public GameObject outFightHerosGridLayer;
	public GameObject CloseBtn;
	public GameObject StartBtn;
	public GameObject FinalSkillBtn;
	public UITexture FinalSkillIcon;
	public UILabel FinalSkillName;

	//1,2,3,4 英雄栏位置
	#region Has Hero
	public GameObject HasHeroPanel;
	public UILabel FCLabel;
	public UILabel SelectAllBtnLabel;
	public UILabel SelectAssistBtnLabel;
	public UILabel SelectDamageBtnLabel;
	public UILabel SelectTankBtnLabel;

	public UILabel CapacityLabel;
	public UILabel FinalSkillLabel;
	public UILabel StartBtnLabel;

	public UILabel CDLabel;

	/// <summary>
	/// Per-type views of owned shop heroes, each built by initHeroList (all uses type 0, tank 1,
	/// damage 2, assist 3) and each sorted by dataCompare.
	/// </summary>
	List<ShopHeroData> DamageHerosList = new List<ShopHeroData>();
	List<ShopHeroData> TankHerosList = new List<ShopHeroData>();
	List<ShopHeroData> AssistHerosList = new List<ShopHeroData>();
	List<ShopHeroData> AllHerosList = new List<ShopHeroData>();
	//current hero List
	List<ShopHeroData> HasShopHerosList;
	/// <summary>
	/// Scroll panel whose child objects are the hero rows; each row holds six slots, and
	/// resetPosition looks rows up by index.
	/// </summary>
	UIDraggablePanelEx m_hasHeroDraggablePanel;
	/// <summary>
	/// Filter selector read by UpdatecurrentSelectHeroType: 0 all, 1 tank, 2 damage, 3 assist.
	/// </summary>
	private int currentSelectHeroType;
	/// <summary>
	/// Number of rows created once from the full list as Count / 6 + 1, for example 13 heroes give
	/// 3 rows. Filtered lists are subsets of the full list, so they never need more rows than this.
	/// </summary>
	int HeroAvatarItemNums;
	/// <summary>
	/// True unless the battle is a friend challenge; when true, heroes with HP at or below zero
	/// count as dead and are removed from the team.
	/// </summary>
	bool needConsiderHP = false;
	#endregion

	void Awake()
	{

		SelectAllBtnLabel.text = Localization.Localize("prefabs_89_01");
		SelectAssistBtnLabel.text = Localization.Localize("prefabs_89_02");
		SelectDamageBtnLabel.text = Localization.Localize("prefabs_89_03");
		SelectTankBtnLabel.text = Localization.Localize("prefabs_89_04");

		CapacityLabel.text = Localization.Localize("prefabs_89_05");
		FinalSkillLabel.text = Localization.Localize("prefabs_89_06");
		StartBtnLabel.text = Localization.Localize("prefabs_89_07");

		EnemyCapacityPreLabel.text = Localization.Localize("prefabs_30_10");

		// Hidden by default; setIfConsiderHP shows it again for friend battles only.
		FriendChallangeVoucherNode.SetActive(false);

		// Each listener added here is removed in OnDestroy, with the same handlers.
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, refreshOutFightHeros);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);

		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);
	}

	private void Start()
	{
		// The start button ignores clicks until enableStartBtn runs half a second later through
		// the Invoke below.
		StartBtn.GetComponent<BoxCollider>().enabled = false;

		UIEventListener.Get(StartBtn).onClick = OnStartBtnClick;
		UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
		UIEventListener.Get(FinalSkillBtn).onClick = OnFinalSkillBtnClick;

		// Must run first: delDeadYuanzhengOutFightHero, isHeroDead and setYuanzhengHeroState all
		// return early based on needConsiderHP.
		setIfConsiderHP();

		delDeadYuanzhengOutFightHero();

		// Must come before the slot refreshes: setOutFightHero searches AllHerosList, and
		// resetPosition needs the panel and the row count that this call sets up.
		initHeroStorage();
		refreshOutFightHeros();
		refreshEnemyHeros();
		OnRefreshFinalSkillUi();
		OnrefreshEnemyFinalSkillUi();

		// Paired with the UISys_DisableUI event that OnDestroy posts.
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.RoleQueue, EventHandleType.Immediately, EventHandleType.InUpdate);

		Invoke("enableStartBtn", 0.5f);

		// The lock overlay on the final skill button is shown while that system is not open.
		if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, false))
		{
			FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(true);
		}
		else
		{
			FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(false);
		}

		// Runs after every slot has been filled, so the HP state is applied over the hero data
		// that is already set.
		setYuanzhengHeroState();
	}

	void Update()
	{
        // Runs every frame, so the cooldown label follows FriendCD as it counts down.
        refreshBattleCD(FriendCD.Ins.FriendChallangeCD);
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, refreshOutFightHeros);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);

		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);

		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.RoleQueue, null, EventHandleType.InUpdate);
	}

	#region for Yuanzheng
	public delegate void OnStartCallback();
	/// <summary>
	/// Optional; invoked with no arguments after the Select_Level broadcast, and skipped when null.
	/// </summary>
	public OnStartCallback mCallback;

	/// <summary>
	/// Only friend battles ignore HP. Yuanzheng and every other preparation type take HP into
	/// account.
	/// </summary>
	void setIfConsiderHP()
	{
		if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Friend)
		{
			needConsiderHP = false;
			showFriendChallangeVoucher();
		}
		else if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Yuanzheng)
		{
			needConsiderHP = true;
		}
		else
		{
			needConsiderHP = true;
		}
	}

	void showFriendChallangeVoucher()
	{
		FriendChallangeVoucherNode.SetActive(true);

		GameObject Texture = FriendChallangeVoucherNode.transform.FindChild("Texture").gameObject;
		GameObject Label = FriendChallangeVoucherNode.transform.FindChild("Label").gameObject;

		// Item id is read from the FriendFightItem setting; the node shows that item's icon and
		// how many the player owns.
		int _id = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightItem").Value;
		ItemConfig _itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_id);

		if (Texture != null)
		{
			TexTexture _texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_itemConfig.IconName,_itemConfig.IconAtlas);
			if(_texTexture != null)
			{
				_texTexture.setUITexture(Texture.GetComponent<UITexture>());
			}		
		}

		if (Label != null)
		{
			Label.GetComponent<UILabel>().text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_id).ToString();
		}
	}

	/// <summary>
	/// Marks every child slot of both team grids, hidden ones included, as mine or enemy.
	/// </summary>
	void setYuanzhengHeroState()
	{
		if (!needConsiderHP)
		{
			return;
		}

		setHeroHPState(outFightHerosGridLayer, HeroState.My);
		setHeroHPState(EnemyOutFightHerosGridLayer, HeroState.Enemy);
	}

	void setHeroHPState(GameObject obj, HeroState _state)
	{
		int count = obj.transform.childCount;
		for (int i = 0; i < count; i++)
		{
			Transform _avsTransfrom = obj.transform.GetChild(i);
			_avsTransfrom.gameObject.GetComponent<HeroAvatarSlot>().setHeroState(_state);
		}
	}
	#endregion

	#region Attribute Data
	/// <summary>
	/// Types other than 0 are ignored.
	/// </summary>
	void OnCheckHeroAttribute(int type)
	{
		if (type == 0)
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Level, _levelInfo, (GameObject)null);
			if (mCallback != null)
			{
				mCallback.Invoke();
			}
		}
	}
	#endregion

	#region FinalSkill
	/// <summary>
	/// An id of 0 means no final skill is equipped; the icon and name then keep whatever they
	/// showed before.
	/// </summary>
	void OnRefreshFinalSkillUi()
	{
		int _FinalSkillId = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId;
		if (_FinalSkillId == 0)
		{
			return;
		}

		UpanishadMainSkillConfig _upanishadMainSkillConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(_FinalSkillId);

		TexTexture _texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_upanishadMainSkillConfig.SkillIconName, _upanishadMainSkillConfig.SkillIconAtlas);
		_texTexture.setUITexture(FinalSkillIcon);

		FinalSkillName.text = Localization.instance.Get(_upanishadMainSkillConfig.Name);
	}

	public GameObject EnemyOutFightHerosGridLayer;
	public GameObject EnemySkillNode;
	public UITexture EnemySkillIcon;
	public UILabel EnemySkillName;
	public UILabel EnemyCapacityLabel;
	public UILabel EnemyName;
	public UILabel EnemyCapacityPreLabel;
	public GameObject FriendChallangeVoucherNode;
	/// <summary>
	/// Unlike the player's version, an enemy without a final skill has its whole skill node hidden.
	/// </summary>
	void OnrefreshEnemyFinalSkillUi()
	{
		int _FinalSkillId = Singleton<DataCenter>.Ins.enemyPlayer.finalSkillId;
		if (_FinalSkillId == 0)
		{
			EnemySkillNode.SetActive(false);
			return;
		}

		UpanishadMainSkillConfig _upanishadMainSkillConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(_FinalSkillId);

		TexTexture _texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_upanishadMainSkillConfig.SkillIconName, _upanishadMainSkillConfig.SkillIconAtlas);
		_texTexture.setUITexture(EnemySkillIcon);

		EnemySkillName.text = Localization.instance.Get(_upanishadMainSkillConfig.Name);
	}
	void OnFinalSkillBtnClick(GameObject go)
	{
		// Same open check as in Start, but passes true as the second argument; the panel opens
		// only if the check passes.
		if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, true))
		{
			return;
		}


		UiFactory.Ins.ShowModalUI(UiPrefabName.FinalSkillPanel, false, UIEffectType.None);
	}
	#endregion

	void enableStartBtn()
	{
		StartBtn.GetComponent<BoxCollider>().enabled = true;
	}


	/// <summary>
	/// Keeps shop heroes that the player owns, matched by heroID against ActorHeroID. The inner
	/// break adds each shop hero at most once. heroType 0 accepts every type. The cost is shop size
	/// times owned count.
	/// </summary>
	List<ShopHeroData> initHeroList(int heroType)
	{
		List<ShopHeroData> _shopHeroList = new List<ShopHeroData>();
		foreach (ShopHeroData _heroData in Singleton<HeroShopMG>.Ins.shopHerosList)
		{
			foreach (RoleData _poolHeroData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
			{
				if (_poolHeroData.heroID == _heroData.heroShopConfig.ActorHeroID)
				{
					if (heroType == 0 || _heroData.heroShopConfig.HeroType == heroType)
					{
						_shopHeroList.Add(_heroData);
						break;
					}
				}
			}
		}
		_shopHeroList.Sort(dataCompare);
		return _shopHeroList;
	}


	/// <summary>
	/// Sorts by level, highest first, and then by ascending ActorHeroID. For example, levels 10 and
	/// 8 give a first (comp 1, returned as -1). At equal levels, ids 3 and 5 give 5.CompareTo(3) =
	/// 1, returned as -1, so id 3 comes first. A missing RoleData sorts ahead of a present one.
	/// </summary>
	int dataCompare(ShopHeroData a, ShopHeroData b)
	{
		int comp = 0;

		RoleData aRoleData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[a.heroShopConfig.ActorHeroID];
		RoleData bRoleData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[b.heroShopConfig.ActorHeroID];
		if (aRoleData == null && bRoleData == null)
		{
			return b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
		}

		if (aRoleData == null)
		{
			return -1;
		}

		if (bRoleData == null)
		{
			return 1;
		}

		comp = (aRoleData._Level).CompareTo(bRoleData._Level);

		if (comp == 0)
		{
			comp = (b.heroShopConfig.ActorHeroID).CompareTo(a.heroShopConfig.ActorHeroID);
		}

		return comp * -1;
	}

	void initHeroStorage()
	{
		AllHerosList = initHeroList(0);

		TankHerosList = initHeroList(1);
		DamageHerosList = initHeroList(2);
		AssistHerosList = initHeroList(3);

		// Shares the same list object as AllHerosList, so the starting filter is "all".
		HasShopHerosList = AllHerosList;

		GameObject _shopItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/HeroAvatarsItem");

		m_hasHeroDraggablePanel = HasHeroPanel.GetComponent<UIDraggablePanelEx>();

		// 0 heroes give 1 row, 6 give 2 and 12 give 3; resetPosition uses the same formula for the
		// current filter.
		HeroAvatarItemNums = (HasShopHerosList.Count) / 6 + 1;
		for (int i = 0; i < HeroAvatarItemNums; ++i)
		{
			GameObject _item = NGUITools.AddChild(hasHerosGridLayer, _shopItem);
			_item.name += i;
			m_hasHeroDraggablePanel.AddChildGameObject(_item);
			_item.transform.localPosition = new Vector3(0, 0, -10);

			m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChangeTest);
		}
	}

	/// <summary>
	/// The team has four fixed slots, HeroAvatarSlot1 to HeroAvatarSlot4. Slot i is shown only when
	/// choosedRole has an entry at i, so entries past the fourth are not displayed. Repositioning
	/// the grid closes the gaps left by hidden slots. The storage rows are then redrawn so their
	/// chosen markers match, and the capacity totals are recomputed.
	/// </summary>
	void refreshOutFightHeros()
	{
		for (int i = 0; i < 4; ++i)
		{
			GameObject _heroItemSlot = outFightHerosGridLayer.transform.FindChild("HeroAvatarSlot" + (1 + i)).gameObject;

			if (i < Singleton<DataCenter>.Ins.choosedRole.Count)
			{
				RoleData _roleData = Singleton<DataCenter>.Ins.choosedRole[i];
				setOutFightHero(_heroItemSlot, _roleData.heroID);
				_heroItemSlot.SetActive(true);
			}
			else
			{
				_heroItemSlot.SetActive(false);
			}
		}

		UIGrid _uigrid = outFightHerosGridLayer.GetComponent<UIGrid>();
		_uigrid.Reposition();

		resetPosition();
		UpdateAllItems();
		setFightCapability();
	}

	void setOutFightHero(GameObject obj, int heroId)
	{
		// During Yuanzheng, a hero with no HP left gets no data written; the caller still
		// activates the slot.
		if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng
			&& Singleton<YuanzhengMG>.Ins.getHeroHpById(heroId) <= 0)
		{
			return;
		}

		foreach (ShopHeroData _heroData in AllHerosList)
		{
			if (_heroData.heroShopConfig.ActorHeroID == heroId)
			{
				obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(_heroData, false, false, false, false);
				// Quality comes from the owned RoleData, keyed by the same heroId.
				obj.GetComponent<HeroAvatarSlot>().setQuality(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].GetQuality());
				break;
			}
		}
	}

	/// <summary>
	/// Looks up children by name from HeroAvatarSlot1 up to the child count, so enemy slot names
	/// must run on from 1 without gaps.
	/// </summary>
	void refreshEnemyHeros()
	{
		int count = EnemyOutFightHerosGridLayer.transform.childCount;
		for (int i = 0; i < count; ++i)
		{
			GameObject _heroItemSlot = EnemyOutFightHerosGridLayer.transform.FindChild("HeroAvatarSlot" + (1 + i)).gameObject;
			setEnemyHero(_heroItemSlot, i);
		}
	}

	void setEnemyHero(GameObject obj, int index)
	{
		List<RoleData> enemyList = Singleton<DataCenter>.Ins.enemyPlayer.choosedRole;

		// Slots beyond the enemy's team size are left untouched.
		if (index >= enemyList.Count)
		{
			return;
		}

		foreach (ShopHeroData _heroData in Singleton<HeroShopMG>.Ins.shopHerosList)
		{
			// Enemy heroes are matched on _ConfigId against the whole shop list, not on heroID
			// against owned heroes.
			if (_heroData.heroShopConfig.ActorHeroID == enemyList[index]._ConfigId)
			{
				obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(_heroData, false, false, false, true);
				obj.GetComponent<HeroAvatarSlot>().setQuality(enemyList[index].GetQuality());
				break;
			}
		}
	}

	/// <summary>
	/// Own capacity is looked up in m_PlayerData by each chosen hero's _ConfigId; enemy capacity is
	/// read directly from each enemy RoleData. For example, 1200 + 800 gives 2000. The labels are
	/// only written inside the loops, so with an empty team a label keeps its previous text while
	/// the stored total becomes 0.
	/// </summary>
	void setFightCapability()
	{
		int totalFightCapability = 0;
		int roleCount = Singleton<DataCenter>.Ins.choosedRole.Count;
		for (int i = 0; i < roleCount; i++)
		{
			RoleData _roleData = Singleton<DataCenter>.Ins.choosedRole[i];
			totalFightCapability += Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[_roleData._ConfigId].fightingCapacity;
			FCLabel.text = totalFightCapability.ToString();
		}

		//使用了元征/好友挑战后，不会更改主数据中的英雄，所以进行战斗评估取值的时候，就不能再使用主数据，换作元征专属数据。
		Singleton<DataCenter>.Ins.m_YuanzhengData.myFightCapacity = totalFightCapability;
		Singleton<DataCenter>.Ins.m_FriendData.myFightCapacity = totalFightCapability;

		int _totalFightCapability = 0;
		roleCount = Singleton<DataCenter>.Ins.enemyPlayer.choosedRole.Count;
		for (int i = 0; i < roleCount; i++)
		{
			_totalFightCapability += Singleton<DataCenter>.Ins.enemyPlayer.choosedRole[i].fightingCapacity;
			EnemyCapacityLabel.text = _totalFightCapability.ToString();
		}

		//记录敌人的总的战斗力
		Singleton<DataCenter>.Ins.enemyPlayer.fightingCapacity = _totalFightCapability;
		EnemyName.text = Singleton<DataCenter>.Ins.enemyPlayer.PlayerName;
	}

	/// <summary>
	/// An unknown type keeps the current list but still redraws it.
	/// </summary>
	void UpdatecurrentSelectHeroType()
	{
		switch (currentSelectHeroType)
		{
			case 0:
				HasShopHerosList = AllHerosList;
				break;
			case 1:
				HasShopHerosList = TankHerosList;
				break;
			case 2:
				HasShopHerosList = DamageHerosList;
				break;
			case 3:
				HasShopHerosList = AssistHerosList;
				break;
			default:
				break;
		}
		resetPosition();
		UpdateAllItems();
	}

	/// <summary>
	/// Activates and fills only the rows the current list needs and hides the rest of the rows that
	/// were created. For example, 7 heroes use rows 0 and 1, and rows from 2 up to
	/// HeroAvatarItemNums are hidden.
	/// </summary>
	void resetPosition()
	{
		m_hasHeroDraggablePanel.ResetPosition();
		int itemCount = HasShopHerosList.Count / 6 + 1;
		for (int i = 0; i < itemCount; ++i)
		{
			GameObject _go = m_hasHeroDraggablePanel.GetChildObject(i);
			_go.SetActive(true);
			setHasHeroItemData(_go, i);
		}

		for (int i = itemCount; i < HeroAvatarItemNums; ++i)
		{
			GameObject _go = m_hasHeroDraggablePanel.GetChildObject(i);
			_go.SetActive(false);
		}
	}

	/// <summary>
	/// Sets the panel's item count to Count / 6 rounded up, with a minimum of 1: 13 heroes give 3
	/// and 0 heroes give 1.
	/// </summary>
	void UpdateAllItems()
	{
		UIDraggablePanelEx m_UIDraggablePanelExContent = m_hasHeroDraggablePanel.GetComponent<UIDraggablePanelEx>();
		GameObject _HasHerosGrid = m_hasHeroDraggablePanel.transform.Find("GridLayer").gameObject;
		GameObject SV_Grid_Heads = null;
		UnityUtility.ResetScrollListView(_HasHerosGrid, SV_Grid_Heads);

		if (m_UIDraggablePanelExContent != null)
		{
			float f = Mathf.Ceil((HasShopHerosList.Count) / 6f);
			if (f <= 0)
			{
				f = 1;
			}
			m_UIDraggablePanelExContent.ItemMaxCount = (int)f;
			m_UIDraggablePanelExContent.UpdateAllItems(true);
		}
	}

	void ScrollHasHeroItemDataChangeTest(GameObject go, int iObjectIndex, int iDataIndex)
	{

	}

	void ScrollHasHeroItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
	{
		int startIndex = iDataIndex * 6;

		//列数为1不需要Draggable效果(产生的bug为：不可点中3.4个位置英雄)
		bool _bLineOneonly = false;
		if (HasShopHerosList.Count < 12)
		{
			_bLineOneonly = true;
		}

		for (int i = (startIndex); i < startIndex + 6; i++)
		{
			GameObject heroShopSlot = go.transform.FindChild("HeroAvatarSlot" + (1 + i - startIndex)).gameObject;
			if (i < HasShopHerosList.Count)
			{
				bool IfOutFightHero = isOutFightHero(HasShopHerosList[i].heroShopConfig.ActorHeroID);

				heroShopSlot.GetComponent<HeroAvatarSlot>().SetHeroItemData(HasShopHerosList[i], true, IfOutFightHero, isHeroDead(HasShopHerosList[i].heroShopConfig.ActorHeroID), false);
				heroShopSlot.GetComponent<HeroAvatarSlot>().setQuality(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[HasShopHerosList[i].heroShopConfig.ActorHeroID].GetQuality());
				heroShopSlot.SetActive(true);

				if (_bLineOneonly)
				{
					heroShopSlot.GetComponent<UIDragPanelContents>().enabled = false;
				}
				else
				{
					heroShopSlot.GetComponent<UIDragPanelContents>().enabled = true;
				}
			}
			else
			{
				heroShopSlot.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Row iObjectIndex covers list indices 6 × iObjectIndex through the five that follow; for
	/// example, row 1 fills indices 6 to 11 into HeroAvatarSlot1 to HeroAvatarSlot6. Each slot is
	/// flagged as chosen and as dead, and slots past the end of the list are hidden.
	/// </summary>
	void setHasHeroItemData(GameObject go, int iObjectIndex)
	{
		int startIndex = iObjectIndex * 6;

		//列数为1不需要Draggable效果(产生的bug为：不可点中3.4个位置英雄)
		bool _bLineOneonly = false;
		if (HasShopHerosList.Count < 12)
		{
			_bLineOneonly = true;
		}

		for (int i = (startIndex); i < startIndex + 6; i++)
		{
			GameObject heroShopSlot = go.transform.FindChild("HeroAvatarSlot" + (1 + i - startIndex)).gameObject;
			if (i < HasShopHerosList.Count)
			{
				bool IfOutFightHero = isOutFightHero(HasShopHerosList[i].heroShopConfig.ActorHeroID);

				heroShopSlot.GetComponent<HeroAvatarSlot>().SetHeroItemData(HasShopHerosList[i], true, IfOutFightHero, isHeroDead(HasShopHerosList[i].heroShopConfig.ActorHeroID), false);
				heroShopSlot.GetComponent<HeroAvatarSlot>().setQuality(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[HasShopHerosList[i].heroShopConfig.ActorHeroID].GetQuality());

				// The HP state is reapplied here because every refresh rewrites the slot data.
				if (needConsiderHP)
				{
					heroShopSlot.GetComponent<HeroAvatarSlot>().setHeroState(HeroState.My);
				}

				heroShopSlot.SetActive(true);

				if (_bLineOneonly)
				{
					heroShopSlot.GetComponent<UIDragPanelContents>().enabled = false;
				}
				else
				{
					heroShopSlot.GetComponent<UIDragPanelContents>().enabled = true;
				}
			}
			else
			{
				heroShopSlot.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Linear search of choosedRole by heroID.
	/// </summary>
	bool isOutFightHero(int thisHeroId)
	{
		for (int i = 0; i < Singleton<DataCenter>.Ins.choosedRole.Count; ++i)
		{
			if (Singleton<DataCenter>.Ins.choosedRole[i].heroID == thisHeroId)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Rebuilds the team, keeping the order of living heroes, and replaces choosedRole with the new
	/// list; the shared team data changes before any slot is drawn.
	/// </summary>
	void delDeadYuanzhengOutFightHero()
	{
		if (!needConsiderHP)
		{
			return;
		}

		List<RoleData> _roleDataList = new List<RoleData>();

		for (int i = 0; i < Singleton<DataCenter>.Ins.choosedRole.Count; i++)
		{
			if (!(isHeroDead(Singleton<DataCenter>.Ins.choosedRole[i].heroID)))
			{
				_roleDataList.Add(Singleton<DataCenter>.Ins.choosedRole[i]);
			}
		}

		Singleton<DataCenter>.Ins.choosedRole = _roleDataList;
	}

	/// <summary>
	/// A hero is dead only when HP matters and its HP is at or below zero.
	/// </summary>
	bool isHeroDead(int heroId)
	{
		if (!needConsiderHP)
		{
			return false;
		}

		if (Singleton<YuanzhengMG>.Ins.getHeroHpById(heroId) > 0)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Each filter handler reacts only when its toggle becomes active; a toggle turning off returns
	/// without a refresh.
	/// </summary>
	void onDamageHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 2;
		}
		else
		{
			return;
		}

		UpdatecurrentSelectHeroType();
	}

	void onTankHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 1;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}

	void onAllHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 0;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}

	void onAssistHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 3;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}

	/// <summary>
	/// Three outcomes: an empty team shows an alert and stops. A friend battle with cooldown left
	/// asks for confirmation, showing the gold cost from FriendClearCD, and cancelCDAndFight runs
	/// on confirm. Otherwise the attributes are sent right away.
	/// </summary>
	void OnStartBtnClick(GameObject obj)
	{
		if (Singleton<DataCenter>.Ins.choosedRole.Count <= 0)
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100003), null, null);
			return;
		}

		if (Singleton<DataCenter>.Ins.m_FriendData.IsInFriend && FriendCD.Ins.FriendChallangeCD > 0)
		{
			int _goldcount = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendClearCD").Value;
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
				new CombatEventData(210000147, _goldcount.ToString(), false, false), cancelCDAndFight, null);

			return;
		}

		CommitHeroAttribute();
	}

	void OnCloseBtnClick(GameObject obj)
	{
		Destroy(gameObject);
	}

	void OnRefreshShopHeroUi()
	{
		UpdateAllItems();
	}

	/// <summary>
	/// Sent with the Select_Level broadcast when the attribute check event arrives.
	/// </summary>
	public LevelInfo _levelInfo;
	/// <summary>
	/// Sends one entry for every owned hero, not only the chosen team. Each entry copies fixed
	/// positions of _PropertiesChangeByValue from attribute data index 8.
	/// </summary>
	void CommitHeroAttribute()
	{
		HeroFtCapList _heroFtCapList = new HeroFtCapList();
		_heroFtCapList.list.Clear();

		_heroFtCapList.type = 0;

		foreach (RoleData _roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
		{
			HeroFtCapData _heroData = new HeroFtCapData();
			int[] hero = _roleData.m_AttributeDatas[8]._PropertiesChangeByValue;
			_heroData.hp = hero[5];
			_heroData.attack = hero[3];
			_heroData.defense = hero[4];
			_heroData.dodge = hero[9];
			_heroData.recovery = hero[6];

			_heroData.heroid = _roleData.heroID;

			_heroFtCapList.list.Add(_heroData);
		}
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<HeroFtCapList>(NetProtocol.CP_FTCAP_HEROS, _heroFtCapList);
	}

	/// <summary>
	/// Sends the attributes, then broadcasts the clear cost as a negative token change (a cost of
	/// 20 is sent as -20), then shows a notice.
	/// </summary>
	void cancelCDAndFight()
	{
		CommitHeroAttribute();

		int _goldcount = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendClearCD").Value;
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -_goldcount);

		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012), null, null);
	}

	/// <summary>
	/// The label shows the passed cooldown minus this frame's Time.deltaTime. At zero or below, the
	/// label is blanked.
	/// </summary>
	void refreshBattleCD(float challangeCD =0)
	{
		challangeCD = challangeCD - Time.deltaTime;
		if(challangeCD<=0)
		{
			challangeCD = 0;
			CDLabel.text = string.Empty;
		}
		else
		{
			CDLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(challangeCD);
		}
	}

}
