/*
 * Drives the equipment page of the role panel. It shows the selected hero, which is either a hired
 * hero from the player data or a not-hired hero supplied by RolePanelScript, and it fills seven
 * equipment slots, rebuilds a preview model and shows level, experience, star-up progress and
 * notice markers. Awake subscribes to hero-select, equip-change, unequip, slot-select and
 * attribute-change broadcasts, and OnDestroy removes them. Start finds the slots before the first
 * fill. Equipping, swapping and unequipping edit local player data, send a wear request to the
 * main server and broadcast Role_Equip_Change, which comes back into RefreshItemSlot here. The
 * static currentHero and m_CurrentSelectSlot are shared with other code.
 */
using Assets.script.Common;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start registers refreshItemSlot with the DataUpdatePanel base through AddDataUpdateFunc, so data
/// updates sent through that base redraw this page.
/// </summary>
public class RoleEquipmentUiScript : DataUpdatePanel
{
    /// <summary>
    /// Written by RefreshItemSlot and again by HeroDefaultAnimation, and read by the notice checks,
    /// the default-slot pickers and OnRoleEquipItemSelected. Those readers dereference it without a
    /// null check, so a refresh must run before them.
    /// </summary>
    public static RoleData currentHero;
    /// <summary>
    /// The slot most recently highlighted by OnSelectEquip. It is static, so any code can read the
    /// current choice without a reference to this panel.
    /// </summary>
    public static EquipItemSolt m_CurrentSelectSlot;
    //资源列表
    private List<int> _resourceList = new List<int>();
    //装备槽
    private EquipItemSolt[] _resouceSlots = new EquipItemSolt[7];
    /// <summary>
    /// Indexed by the HeroEquipType values that FutureEquipMatchingPart writes. Its size of 7
    /// matches the number of equipment slots.
    /// </summary>
    private int[] _FutureEquipments = new int[7];

    public GameObject NeedItemFromBtn;
    public GameObject AddHeroExpBtn;
    public GameObject StarUpBtn;
    public GameObject AttackDefendBtn;
    public GameObject AddHeroExpBtnNotify;
    public UILabel AttackDefendBtnText;
	public GameObject RoleAttriBtn;
	public UILabel RoleAttriBtnText;
    public UILabel NameLaber;
    public UILabel FightCapacity;
    public UILabel HeroExpLaber;
    public UILabel HeroLvLaber;
    public UILabel UpStarExpLaber;
    public UITexture UpStarNeedItemTexture;
    public UISlider UpStarSlider;
    public StarLayerLogic starLayerLogic;
    public UISprite QualitySprite;
    public UISprite RoleEvolveNotice;
    public UISprite EquipEvolveNotice;
    public GameObject EquipStrengthNotice;
    public GameObject TalentSkillNotice;
    /// <summary>
    /// For a hired hero this is the key into m_RoleDatas. For a not-hired hero it is the not-hired
    /// id. It is also the heroidx sent in wear requests.
    /// </summary>
    private int currentSelectHeroID;
    /// <summary>
    /// Index into choosedRole, copied from mGameRoleSystemUiData.CurrentSelectHero. RefreshItemSlot
    /// updates it only for hired heroes, so a not-hired selection keeps the last hired index.
    /// </summary>
    private int currentSelectHeroIndex;

    //模型
    private iCombatInstance CombatInstance;
    /// <summary>
    /// Set by UpdateHeroUpStar. If the table lookup fails, the previous value stays in place.
    /// OnGetItemBtnClick does nothing while this is null.
    /// </summary>
    private ActorAdvancedConfig m_ActorAdvancedConfig;
    public UILabel FightCapacityLabel;
    public UILabel EquipEvolvBtnLabel;
    public UILabel EquipStrengthenBtnLabel;
    public UILabel RoleEvolvBtnLabel;
    public UILabel SkillBtnLabel;
    public UILabel SeeDetailLabel;
    public UILabel ExpLabel;
    public UILabel LvLabel;
    public UILabel UpStarBtnLabel;
    
    /// <summary>
    /// Slot 3 is the fallback highlight whenever no slot qualifies under the current tab.
    /// </summary>
    private int m_defaultEquipSelectIndex = 3;
    /// <summary>
    /// Set by OnRoleEquipItemSelected to the clicked item's position in the hero's equipment array.
    /// InitEquipmentItemsSlotsData resets it to 3 for each newly selected hero.
    /// </summary>
    private int m_EquipSelectIndex = 3;

    /// <summary>
    /// Awake runs before Start, so the labels are localized and the listeners are in place before
    /// the first data fill.
    /// </summary>
    void Awake()
    {
        FightCapacityLabel.text = Localization.Localize("prefabs_93_01");
        EquipEvolvBtnLabel.text = Localization.Localize("prefabs_93_02");
        EquipStrengthenBtnLabel.text = Localization.Localize("prefabs_93_03");
        RoleEvolvBtnLabel.text = Localization.Localize("prefabs_93_04");
        SkillBtnLabel.text = Localization.Localize("prefabs_93_05");
        SeeDetailLabel.text = Localization.Localize("prefabs_93_06");
        ExpLabel.text = Localization.Localize("prefabs_93_07");
        LvLabel.text = Localization.Localize("prefabs_93_08");
        UpStarBtnLabel.text = Localization.Localize("prefabs_93_09");
		RoleAttriBtnText.text = Localization.Localize("prefabs_90_01");
        AttackDefendBtnText.text = Localization.Localize("prefabs_87_01");
		

        // Selecting a hero goes through InitEquipmentItemsSlotsData, which refreshes and also
        // re-picks the highlighted slot. An equip change only refreshes.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, InitEquipmentItemsSlotsData);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, OnDischargeEquipItem);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnRoleEquipItemSelected);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Attribute_Change, OnAttributeChange);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Role_Equip_Change, OnRoleEquipChange);
    }

    /// <summary>
    /// Each RemoveListener mirrors an AddListener in Awake with the same event and handler. If one
    /// is dropped, the broadcaster keeps a handler on a destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, InitEquipmentItemsSlotsData);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, OnDischargeEquipItem);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnRoleEquipItemSelected);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Attribute_Change, OnAttributeChange);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Role_Equip_Change, OnRoleEquipChange);
    }

    /// <summary>
    /// Order matters. findResourceSlot must fill _resouceSlots before InitEquipmentItemsSlotsData,
    /// because RefreshItemSlot calls into every slot entry without a null check.
    /// </summary>
    void Start()
    {
        currentSelectHeroIndex = 0; 
        // Marks the UI system as being in the role system state while this page starts.
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.RoleSystem);
        UIEventListener.Get(NeedItemFromBtn).onClick = OnGetItemBtnClick;
        UIEventListener.Get(AttackDefendBtn).onClick = OnAttackDefendBtnClick;
		UIEventListener.Get(RoleAttriBtn).onClick = OnRoleAttriInfoDescBtnClick;
        UIEventListener.Get(AddHeroExpBtn).onClick = OnAddHeroExBtnClick;
       
        findResourceSlot();
        InitEquipmentItemsSlotsData(RolePanelScript.GetselectHeroId());
        // After this call, data updates go through refreshItemSlot for the hero currently selected
        // in RolePanelScript.
        AddDataUpdateFunc(refreshItemSlot, gameObject);
    }

    /// <summary>
    /// Reads the selection fresh from RolePanelScript rather than the cached currentSelectHeroID,
    /// then re-applies the tab's default highlight.
    /// </summary>
    private void refreshItemSlot()
    {
        RefreshItemSlot(RolePanelScript.GetselectHeroId());
        OnSelectEquip();
    }

    /// <summary>
    /// Looks up scene objects named EquipSolt1 to EquipSolt7. Array index i uses the name i+1, so
    /// entry 0 comes from "EquipSolt1" and entry 6 from "EquipSolt7". A name that is not found
    /// leaves its entry null.
    /// </summary>
    private void findResourceSlot()
    {
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            string resouceSoltName = "EquipSolt" + (i+1);
            if (GameObject.Find(resouceSoltName) == null)
            {
                continue;
            }

            _resouceSlots[i] = GameObject.Find(resouceSoltName).GetComponent<EquipItemSolt>();
            // The grid id equals the array index. OnDischargeEquipItem later uses it as the index
            // into the hero's equipment array.
            _resouceSlots[i].SetGridId(i);
            _resouceSlots[i].IsEnableDrag = false;
            // Clicking a slot routes to DeleteEquipmentResource, which only acts on items listed
            // in _resourceList.
            _resouceSlots[i].onItemClicked += DeleteEquipmentResource; 
        }
    }

    public void CalculateHeroEquipedAttribute(int itemId)
    {
    }

    /// <summary>
    /// Called when the panel tab changes. It clears every highlight and sets tips off for the
    /// kNone, EquipReform and EquipEvolve tabs and on for the others, then picks a default slot
    /// again. Null entries left by findResourceSlot are skipped.
    /// </summary>
    public void RefreshItemByTag()
    {
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            if (_resouceSlots[i] == null)
            {
                continue;
            }
            _resouceSlots[i].IsEnableDrag = false;
            _resouceSlots[i].CloseAllSlotShine();
            if (RolePanelScript.m_CurrentTagType == RolePanelTagType.kNone || RolePanelScript.m_CurrentTagType == RolePanelTagType.EquipReform || RolePanelScript.m_CurrentTagType == RolePanelTagType.EquipEvolve)
            {
                _resouceSlots[i].IsNeedTips = false;
            }
            else
            {
                _resouceSlots[i].IsNeedTips = true;
            }
        }
        OnSelectEquip();
    }

    /// <summary>
    /// Highlights a default slot only for hired heroes and only on the kNone and EquipEvolve tabs.
    /// EquipEvolve chooses the first evolvable item and kNone chooses the first item that can be
    /// strengthened, with slot 3 as the fallback. The broadcast also reaches this panel's own
    /// OnRoleEquipItemSelected.
    /// </summary>
    public void OnSelectEquip()
    {
        if(RolePanelScript.GetSelectNotHiredHeroID() > 0)
        {
            return;
        }
        if(RolePanelScript.m_CurrentTagType == RolePanelTagType.kNone || RolePanelScript.m_CurrentTagType == RolePanelTagType.EquipEvolve)
        {
            if(RolePanelScript.m_CurrentTagType == RolePanelTagType.EquipEvolve)
            {
                this.m_defaultEquipSelectIndex = GetDefaultEquipSelectIndexCanEvolve();
            }else if(RolePanelScript.m_CurrentTagType == RolePanelTagType.kNone)
            {
                this.m_defaultEquipSelectIndex = GetDefaultEquipSelectIndexCanStrength();
            }else
            {
                this.m_defaultEquipSelectIndex = 3;
            }

            // findResourceSlot may have left this entry null, and then no slot is highlighted.
            if (_resouceSlots[this.m_defaultEquipSelectIndex] == null)
            {
                return;
            }

            // Clears any earlier shine on the slot before turning it on, so only one shine state
            // is shown.
            _resouceSlots[this.m_defaultEquipSelectIndex].CloseAllSlotShine();
            _resouceSlots[this.m_defaultEquipSelectIndex].OpenSlotShine();
            m_CurrentSelectSlot = _resouceSlots[this.m_defaultEquipSelectIndex];
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, _resouceSlots[this.m_defaultEquipSelectIndex]);
        }
    }

    /// <summary>
    /// Picks the attack-type icon for the button. A type outside the three cases leaves the sprite
    /// it had before.
    /// </summary>
    void setAttackDefendBtn()
    {
        switch (currentHero._AttackType)
        {
            case HeroAttackType.NormalAttack:
                AttackDefendBtn.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "shuxing_1";
                break;
            case HeroAttackType.PenetratingAttack:
                AttackDefendBtn.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "shuxing_2";
                break;
            case HeroAttackType.MagicAttack:
                AttackDefendBtn.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "shuxing_3";
                break;
            default:
                break;
        }
    }

    void OnAttackDefendBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.AttackDeffendDescPanel, false);
    }
	
	void OnRoleAttriInfoDescBtnClick(GameObject obj)
    {
		UiFactory.Ins.ShowModalUI(UiPrefabName.RoleAttriInfoDescPanel, false);
    }

    /// <summary>
    /// Builds an NGUI color-tagged difference string. For example, old 100 and new 120 give
    /// "[098c2b](+20)[-]", old 120 and new 100 give "[FF0000](-20)[-]" with the minus sign coming
    /// from the number itself, and equal values give an empty string.
    /// </summary>
    string AttributeCompare(int oldNum, int newNum)
    {
        if (newNum - oldNum > 0)
        {
            return "[098c2b](+" + (newNum - oldNum) + ")[-]";
        }
        else if (newNum - oldNum < 0)
        {
            return "[FF0000](" + (newNum - oldNum) + ")[-]";
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Wraps the text in a green NGUI color tag when the condition is met, and returns it unchanged
    /// otherwise.
    /// </summary>
    string ConditionIsAchieve(string str, bool hasAchieve)
    {
        if (hasAchieve)
        {
            return "[06ff00]" + str + "[-]";
        }
        else
        {
            return str;
        }
    }

    /// <summary>
    /// Main redraw for one hero. A not-hired id of 0 means a hired hero, whose data comes from
    /// m_RoleDatas[heroId] and which also updates the choosedRole index. Otherwise the not-hired id
    /// and its role data come from RolePanelScript and heroId is ignored. After that it draws the
    /// header, the slots, the model, experience, stars, the star-up bar and the notices.
    /// </summary>
    void RefreshItemSlot(int heroId)
    {
        RoleData heroPlayerData = null;
        if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
        {
            currentSelectHeroID = heroId;
            currentSelectHeroIndex = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero;
            heroPlayerData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];
        }
        else
        {
            currentSelectHeroID = RolePanelScript.GetSelectNotHiredHeroID();
            heroPlayerData = RolePanelScript.GetSelectNotHiredHeroRoleData();
        }
        currentHero = heroPlayerData;
        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, heroPlayerData.GetQuality());
        NameLaber.text = UnityUtility.GetColourStringByQuality(heroPlayerData._Name, heroPlayerData.GetQuality());
        FightCapacity.text = heroPlayerData.fightingCapacity.ToString();
        setAttackDefendBtn();
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            // Every slot is cleared first, so an equipment entry of 0 leaves its slot empty
            // instead of showing the previous hero's item.
            _resouceSlots[i].ResetItemData(false);
            if (heroPlayerData._equipments[i] != 0)
            {
                int resourceId = heroPlayerData._equipments[i];
                _resouceSlots[i].IsEnableDrag = false;
                // Uses the same tab rule as RefreshItemByTag, so tips look the same whichever path
                // redrew the slots.
                if (RolePanelScript.m_CurrentTagType == RolePanelTagType.kNone || RolePanelScript.m_CurrentTagType == RolePanelTagType.EquipReform || RolePanelScript.m_CurrentTagType == RolePanelTagType.EquipEvolve)
                {
                    _resouceSlots[i].IsNeedTips = false;
                }
                else
                {
                    _resouceSlots[i].IsNeedTips = true;
                }

                // Hired heroes' items are looked up in the player's own item data. Not-hired
                // heroes use a separate setter, since their items are not in the player's
                // inventory.
                if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
                {
                    _resouceSlots[i].SetItemData(resourceId);
                }
                else
                {
                    _resouceSlots[i].SetNotHiredHeroItemData(resourceId);
                }

            }
        }

        // The preview model is destroyed and created again on every refresh.
        HeroDefaultAnimation();

        int nowLv = heroPlayerData._Level;
        // The experience table key is 110000000 plus the level, so level 25 looks up 110000025. If
        // no row exists the cap stays 0, and the label reads, for example, "340/0".
        int nowExpTab = 110000000 + nowLv;
        ActorExpConfig actorExpConfig = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(nowExpTab);
        int levelUpExp = 0;
        if (actorExpConfig != null)
        {
            levelUpExp = actorExpConfig.LevelExp;
        }
        this.HeroExpLaber.text = heroPlayerData.exptub + "/" + levelUpExp;

        //有药水和等级没达到最大等级
        if (MainSceneNotice.CheckCanUseHeroExpDrugItem(heroPlayerData._Level) && Singleton<GlobalMG>.Ins.m_PlayDataController.HasHeroExpDrugItem())
        {
            // The marker on the experience button shows only when the level check allows using
            // experience potions and the player owns at least one.
            AddHeroExpBtnNotify.SetActive(true);
        }
        else
        {
            AddHeroExpBtnNotify.SetActive(false);
        }

        this.HeroLvLaber.text = heroPlayerData._Level.ToString();
        this.starLayerLogic.SetStarActive(heroPlayerData.GetEvoloveStar(), heroPlayerData.GetMaxEvoloveStar());
        // UpdateHeroUpStar reads currentSelectHeroID, which was assigned earlier in this method,
        // so it must run after that assignment.
        UpdateHeroUpStar();
        UpdateBtnNotice();
    }

    /// <summary>
    /// Not-hired heroes return early, so the four markers keep whatever state the last hired hero
    /// left them in.
    /// </summary>
    private void UpdateBtnNotice()
    {
        if(RolePanelScript.GetSelectNotHiredHeroID() > 0)
        {
            return;
        }

        if(UpdateRoleEvolveBtnNotice())
        {
            this.RoleEvolveNotice.gameObject.SetActive(true);
        }else
        {
            this.RoleEvolveNotice.gameObject.SetActive(false);
        }

        if(UpdateEquipEvolveBtnNotice())
        {
            this.EquipEvolveNotice.gameObject.SetActive(true);
        }else
        {
            this.EquipEvolveNotice.gameObject.SetActive(false);
        }

        this.EquipStrengthNotice.SetActive(UpdateEquipStrengthBtnNotice());
        this.TalentSkillNotice.SetActive(UpdateTalentSkillBtnNotice());
    }

    /// <summary>
    /// The marker stays off until the role-skill system is open. After that, MainSceneNotice
    /// decides for currentHero.
    /// </summary>
    private bool UpdateTalentSkillBtnNotice()
    {
        if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleSkill))
        {
            return false;
        }
        
        return MainSceneNotice.CheckHeroTalentSkill(currentHero);        
    }

    /// <summary>
    /// Same gating as the talent marker, using the strengthen system.
    /// </summary>
    private bool UpdateEquipStrengthBtnNotice()
    {
        if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength))
        {
            return false;
        }

        return MainSceneNotice.CheckHeroCanEquipStrength(currentHero);
    }
    
    

    /// <summary>
    /// The role-evolve marker needs the system to be open, an AdvancedNewConfig row for the hero's
    /// quality, a level of at least NeedHerolevel, and each required item with a positive id owned
    /// in at least its count. For example, NeedItemNum1 of 10 with 8 owned returns false. An id of
    /// 0 or below skips that requirement.
    /// </summary>
    private bool UpdateRoleEvolveBtnNotice()
    {
        if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleEvolve))
        {
            return false;
        }

        int quality = currentHero.GetQuality();
        AdvancedNewConfig config = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(quality);
        if (config == null)
        {
            DebugEx.Error("Can't find AdvancedNewConfig heroId = " + currentHero.heroID);
            return false;
        }

        if(currentHero._Level < config.NeedHerolevel)
        {
            return false;
        }
        
        ItemData item = null;
        if (config.NeedItem1 > 0)
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(config.NeedItem1, out item) == false || item.itemnum < config.NeedItemNum1)
            {
                return false;
            }
        }
        if (config.NeedItem2 > 0)
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(config.NeedItem2, out item) == false || item.itemnum < config.NeedItemNum2)
            {
                return false;
            }
        }
        if (config.NeedItem3 > 0)
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(config.NeedItem3, out item) == false || item.itemnum < config.NeedItemNum3)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// True as soon as any equipped item passes CheckEquipCanEvolve. Empty entries (0) fail that
    /// check, so a hero with nothing equipped shows no marker.
    /// </summary>
    private bool UpdateEquipEvolveBtnNotice()
    {
        if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve))
        {
            return false;
        }

        int[] curEquips = currentHero._equipments;
        foreach( int curEquipId in curEquips)
        {
            if(CheckEquipCanEvolve(curEquipId))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Slot 3 wins if it qualifies, otherwise the lowest qualifying index, otherwise 3. For
    /// example, if slot 3 cannot evolve but slots 1 and 5 can, the result is 1.
    /// </summary>
    private int GetDefaultEquipSelectIndexCanEvolve()
    {
        if(CheckEquipCanEvolve(currentHero._equipments[3]))
        {
            return 3;
        }

        for(int i = 0; i < currentHero._equipments.Length; i++)
        {
            if(CheckEquipCanEvolve(currentHero._equipments[i]))
            {
                return i;
            }
        }
        return 3;
    }

    /// <summary>
    /// Same preference order as GetDefaultEquipSelectIndexCanEvolve, using the strengthen test
    /// instead.
    /// </summary>
    private int GetDefaultEquipSelectIndexCanStrength()
    {
        if(CheckEquipCanStrength(currentHero._equipments[3]))
        {
            return 3;
        }

        for(int i = 0; i < currentHero._equipments.Length; i++)
        {
            if(CheckEquipCanStrength(currentHero._equipments[i]))
            {
                return i;
            }
        }
        return 3;
    }


    /// <summary>
    /// An item can be strengthened while its strengthen level is below the level of the hero
    /// selected in RolePanelScript. Strengthen level 19 on a level-20 hero gives true, and 20 gives
    /// false. Item id 0 means an empty slot and gives false.
    /// </summary>
    private bool CheckEquipCanStrength(int itemId)
    {
        if(itemId == 0)
        {
            return false;
        }

        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId].GetStrengthenLv() >= Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()]._Level)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The evolve table key is the item's config id plus 330000000, so config id 1234 looks up
    /// 330001234. With no row the item cannot evolve. With a row, all three required items must be
    /// available, and an id of 0 counts as met.
    /// </summary>
    private bool CheckEquipCanEvolve(int itemId)
    {
        if(itemId == 0)
        {
            return false;
        }
        
        EquitEvolveConfig conf = null;
        int id = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._ConfigId + 330000000;

        if (Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(id))
        {

            conf = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(id);

            if (NeedItemIsEnough(conf.EvolveItemID1, conf.EvolveItemNum1) &&
                NeedItemIsEnough(conf.EvolveItemID2, conf.EvolveItemNum2) &&
                NeedItemIsEnough(conf.EvolveItemID3, conf.EvolveItemNum3))
            {
                return true;                
            }
        }
        return false;
    }

    /// <summary>
    /// Item id 0 means no requirement and counts as enough. Otherwise the player data controller
    /// checks consumable stock of configID against num.
    /// </summary>
    private bool NeedItemIsEnough(int configID,int num)
    {
        if (configID == 0)
        {
            return true;
        }
        if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, num, false, configID))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Picks the hero's data the same way as RefreshItemSlot, builds an ActorAdvanced key and fills
    /// the star-up bar. If the key is missing it logs and returns, which leaves the bar and
    /// m_ActorAdvancedConfig as they were.
    /// </summary>
    private void UpdateHeroUpStar()
    {
        RoleData heroPlayerData = null;
        if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
        {
            heroPlayerData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID];
        }
        else
        {
            heroPlayerData = RolePanelScript.GetSelectNotHiredHeroRoleData();
        }

        int configId = heroPlayerData._ConfigId;
        // Key arithmetic example: configId 100109005 gives Max(5,0)=5 and Min(9005,500)=500, so
        // the key is 100800000 + 505*100 + star = 100850500 + star. configId 100100003 gives 0 +
        // 3, so the key is 100800300 + star.
        int noHeroIdConfigId = 100800000 + (Math.Max(configId - 100109000, 0) + Math.Min(configId - 100100000, 500)) * 100 + currentHero.GetEvoloveStar();
        if(!Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().ContainsKey(noHeroIdConfigId)){
            Debug.LogError("ActorAdvancedTable is not contains key"+ noHeroIdConfigId);
            return;
        }
        m_ActorAdvancedConfig = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(noHeroIdConfigId);
        // A hero at max star shows the full state. Below max, the bar is filled only when the
        // config names an item. With AdvancedNeedItem1 equal to 0, nothing here changes.
        if (heroPlayerData.GetEvoloveStar() >= heroPlayerData.GetMaxEvoloveStar())
        {
            maxStarLevel();
        }
        else if (m_ActorAdvancedConfig.AdvancedNeedItem1 != 0)
        {
            if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
            {
                // The star-up button is turned on here only for hired heroes.
                StarUpBtn.SetActive(true);
            }
            UpStarSlider.foreground.GetComponent<UISprite>().spriteName = "Progress _01";
            UpStarSlider.foreground.GetComponent<UISprite>().type = UISprite.Type.Sliced;
            ItemConfig temitem = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_ActorAdvancedConfig.AdvancedNeedItem1);
            TexTexture tempTextTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(temitem.IconName, temitem.IconAtlas);
            if (tempTextTexture != null)
            {
                tempTextTexture.setUITexture(UpStarNeedItemTexture);
            }
            // Sets the icon to a fixed 40 by 40 scale after the texture is applied.
            UpStarNeedItemTexture.transform.localScale = new Vector3(40, 40, 1);
            if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
            {
                UpStarExpLaber.text = UnityUtility.GetNeedAndOwnColourString(m_ActorAdvancedConfig.AdvancedItemNum1, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_ActorAdvancedConfig.AdvancedNeedItem1, 0));

                // The bar is owned divided by needed, so 15 owned of 30 needed gives 0.5.
                UpStarSlider.sliderValue = ((float)Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_ActorAdvancedConfig.AdvancedNeedItem1, 0)) / ((float)m_ActorAdvancedConfig.AdvancedItemNum1);
            }
            else
            {
                // For a not-hired hero the needed count comes from a chain of lookups:
                // ActorCommonTable by the not-hired id gives RelateActor, ActorTable by that id
                // gives ExchangeItemID, and HeroExchangeTable by ExchangeItemID + 319592500 gives
                // ExchangeItemNum. The owned count still comes from AdvancedNeedItem1.
                int id = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(RolePanelScript.GetSelectNotHiredHeroID()).RelateActor;
                int needHeroNum = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(id).ExchangeItemID + 319592500).ExchangeItemNum;

                UpStarExpLaber.text = UnityUtility.GetNeedAndOwnColourString(needHeroNum, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_ActorAdvancedConfig.AdvancedNeedItem1, 0));

                UpStarSlider.sliderValue = ((float)Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_ActorAdvancedConfig.AdvancedNeedItem1, 0)) / ((float)needHeroNum);
            }
        }
    }
    /// <summary>
    /// Full-star display: hides the star-up button, shows the localized max text, sets the slider
    /// value to 100 and switches the bar to the Progress_06 sprite.
    /// </summary>
    private void maxStarLevel()
    {
        StarUpBtn.SetActive(false);

        UpStarExpLaber.text = Localization.instance.Get("Advanced_001");
        UpStarSlider.sliderValue = 100;
        UpStarSlider.foreground.GetComponent<UISprite>().spriteName = "Progress_06";
        UpStarSlider.foreground.GetComponent<UISprite>().type = UISprite.Type.Sliced;
    }

    /// <summary>
    /// Opens the item-source panel for the star-up item, using the same needed count that the label
    /// shows: AdvancedItemNum1 for hired heroes and the exchange count for not-hired heroes.
    /// </summary>
    void OnGetItemBtnClick(GameObject obj)
    {
        if (m_ActorAdvancedConfig != null)
        {
            if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
            {
                GetGoodWayPanelUIScript.Create(m_ActorAdvancedConfig.AdvancedNeedItem1, m_ActorAdvancedConfig.AdvancedItemNum1);
            }
            else
            {
                int id = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(RolePanelScript.GetSelectNotHiredHeroID()).RelateActor;
                int needHeroNum = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(id).ExchangeItemID + 319592500).ExchangeItemNum;

                GetGoodWayPanelUIScript.Create(m_ActorAdvancedConfig.AdvancedNeedItem1, needHeroNum);
            }
        }   
    }

    void OnAddHeroExBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.HeroExpDrugPanel, true);
    }

    /// <summary>
    /// The broadcast's heroId is not used. The redraw follows RolePanelScript's current selection.
    /// </summary>
    private void OnRoleEquipChange(int heroId)
    {
        RefreshItemSlot(RolePanelScript.GetselectHeroId());
    }

    /// <summary>
    /// A new hero starts with the selection index back at 3, then is redrawn and gets its tab's
    /// default highlight.
    /// </summary>
    private void InitEquipmentItemsSlotsData(int heroId)
    {
        m_EquipSelectIndex = 3;
        RefreshItemSlot(heroId);
        OnSelectEquip();
    }

    /// <summary>
    /// Reads the items in slot 6 and slot 3 and takes their AvatarIDs. ChangeAvatarEquipment
    /// rebuilds the model through HeroDefaultAnimation, and only after that is the weapon applied,
    /// because the rebuild destroys the old instance and replaces CombatInstance. An empty weapon
    /// slot leaves the model's default weapon.
    /// </summary>
    private void changeHeroAnimation()
    {
        int weaponID = 0;
        int avatarID = 0;
        if (_resouceSlots[6].ItemId != 0)
        {
            avatarID = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resouceSlots[6].ItemId].AvatarID;
        }
        if (_resouceSlots[3].ItemId != 0)
        {
            weaponID = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resouceSlots[3].ItemId].AvatarID;
        }
        ChangeAvatarEquipment(avatarID);
        if (weaponID != 0)
        {
            PlayerCreator.ChangeWeapon(weaponID, CombatInstance, false);
        }
    }


    /// <summary>
    /// Destroys any earlier model before making a new one, so only one preview exists. currentHero
    /// is taken again here, from RolePanelScript's not-hired data or, when that is null, from
    /// m_RoleDatas of the selected id. The new instance is parented to this panel and placed at a
    /// fixed offset and scale.
    /// </summary>
    private void HeroDefaultAnimation()
    {
        if (CombatInstance != null)
        {
            Destroy(CombatInstance.gameObject);
            CombatInstance = null;
        }

        currentHero = RolePanelScript.GetSelectNotHiredHeroRoleData();
        if (currentHero == null)
        {
	        int index = RolePanelScript.GetselectHeroId();
	        RoleData heroPlayerData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[index];
	        currentHero = heroPlayerData;
        }
        CombatInstance = new UIPlayerCreator().CreateIns(currentHero, transform);

        CombatInstance.transform.localPosition = new Vector3(21, 46, -5);
        CombatInstance.transform.localScale = new Vector3(1.2f, 1.2f, CombatInstance.transform.localScale.z);
    }

    /// <summary>
    /// Updates only the fighting-capacity label, reading the hired hero's data by
    /// currentSelectHeroID or the not-hired data from RolePanelScript.
    /// </summary>
    private void OnAttributeChange()
    {
        if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
        {
            int index = currentSelectHeroID;
            RoleData heroPlayerData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[index];
            this.FightCapacity.text = heroPlayerData.fightingCapacity.ToString();
        }
        else
        {
            int index = RolePanelScript.GetSelectNotHiredHeroID();
            RoleData heroPlayerData = RolePanelScript.GetSelectNotHiredHeroRoleData();
            this.FightCapacity.text = heroPlayerData.fightingCapacity.ToString();
        }
    }

    /// <summary>
    /// The id argument is not read. The whole model is rebuilt from currentHero instead.
    /// </summary>
    private void ChangeAvatarEquipment(int avatarEquipmentId)
    {
        HeroDefaultAnimation();
    }

    /// <summary>
    /// For each of the two bone and texture pairs on the weapon's config, sends a partial-avatar
    /// change to the model, but only when the bone name, the texture name and the atlas are all
    /// non-empty. A weapon id of 0 does nothing.
    /// </summary>
    private void ChangeWeapon(int weaponID)
    {    
        int currentId = 0;
        currentId = weaponID;
        if (currentId == 0)
        {
            return;
        }
        WeaponConfig resource = Singleton<ConfigMG>.Ins.m_WeaponTable.GetConfigByKey(currentId);
        if (string.Empty != resource.BoneName1 && string.Empty != resource.TextureName1 && string.Empty != resource.ResAtalas)
        {
            CombatEventData eventData1 = new CombatEventData(resource.BoneName1, resource.TextureName1, resource.ResAtalas);
            CombatInstance.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, null, eventData1);
        }
        if (string.Empty != resource.BoneName2 && string.Empty != resource.TextureName2 && string.Empty != resource.ResAtalas)
        {
            CombatEventData eventData2 = new CombatEventData(resource.BoneName2, resource.TextureName2, resource.ResAtalas);
            CombatInstance.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, null, eventData2);
        }
    }

    /// <summary>
    /// Unity calls OnEnable before Start on first activation, so the first model is built from
    /// RolePanelScript's selection before Start runs. Every later enable rebuilds it.
    /// </summary>
    void OnEnable()
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData != null)
        {
        }
        HeroDefaultAnimation();
    }

    void OnDisable()
    {
    }

    void Update()
    {
            
    }

    /// <summary>
    /// Maps item type and subtype to an equipment position: 1 weapon, 2 head, 3 body, 4 legs, 5
    /// left or right hand by subtype 1 or 2, and 9 avatar. Any other type, or type 5 with another
    /// subtype, writes nothing.
    /// </summary>
    private void FutureEquipMatchingPart(int _type, int _subtype, int itemID)
    {
        switch (_type)
        {
            case 1:
                _FutureEquipments[(int)HeroEquipType.HandWepen] = itemID;
                break;
            case 2:
                _FutureEquipments[(int)HeroEquipType.HeadGear] = itemID;
                break;
            case 3:
                _FutureEquipments[(int)HeroEquipType.BodyGear] = itemID;
                break;
            case 4:
                _FutureEquipments[(int)HeroEquipType.LegGear] = itemID;
                break;
            case 5:
                if (_subtype == 1)
                {
                    _FutureEquipments[(int)HeroEquipType.LeftHandGear] = itemID;
                }
                else if (_subtype == 2)
                {
                    _FutureEquipments[(int)HeroEquipType.RightHandGear] = itemID;
                }
                break;
            case 9:
                _FutureEquipments[(int)HeroEquipType.Avatar] = itemID;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Same mapping as FutureEquipMatchingPart, but it writes into the chosen role at
    /// currentSelectHeroIndex, the selected hero's place that RefreshItemSlot keeps.
    /// </summary>
    private void EquipMatchingPart(int _type, int _subtype, int itemID)
    {
        // As with FutureEquipMatchingPart, an unlisted type, or type 5 with a subtype other than 1
        // or 2, leaves the role's equipment unchanged.
        switch (_type)
        {
            case 1:
                Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.HandWepen] = itemID;
                break;
            case 2:
                Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.HeadGear] = itemID;
                break;
            case 3:
                Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.BodyGear] = itemID;
                break;
            case 4:
                Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.LegGear] = itemID;
                break;
            case 5:
                if (_subtype == 1)
                {
                    Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.LeftHandGear] = itemID;
                }
                else if (_subtype == 2)
                {
                    Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.RightHandGear] = itemID;
                }
                break;
            case 9:
                Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._equipments[(int)HeroEquipType.Avatar] = itemID;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 检测物品装配部位
    /// </summary>
    /// <param name="_type">物品主类型</param>
    /// <param name="_subtype">物品子类</param>
    /// <param name="itemID">物品ID</param>
    /// <returns></returns>
    private bool CheckCanEquipt(int _type, int _subtype, int itemID)
    {
        //如果装备等级大于角色当前等级
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemID]._needLv > Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Level)
        {
            //角色等级不足，无法装备
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100008));
            // Fails before any type check, so an item above the role's level never reaches the
            // mismatch alert.
            return false;
        }

        // Type rules against the role's actor data: type 1 needs a subtype equal to WeaponEquip1
        // or WeaponEquip2, types 2 to 4 accept subtype 0 or the role's EquipType, type 5 always
        // passes, and type 9 needs the FashionType. For example, type 3 with subtype 0 passes for
        // any role. Every other case shows the mismatch alert and returns false.
        if (_type == 1)
        {
            if (_subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.WeaponEquip1 || _subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.WeaponEquip2)
            {
                return true;
            }
        }
        else if (_type >= 2 && _type <= 4)
        {
            if (_subtype == 0 || _subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.EquipType)
            {
                return true;
            }
        }
        else if (_type == 5)
        {
            return true;
        }
        else if (_type == 9)
        {
            if (_subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.FashionType)
            {
                return true;
            }
        }
        
        //装备与角色不匹配
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100007));

        return false;
    }

    /// <summary>
    /// Puts an item into an empty slot. It marks the item as owned by the hero, shows it in the
    /// slot, writes the role's equipment entry, updates the weapon or avatar gear when the slot is
    /// one of those, and adds the item's linked skill if it has one. It then broadcasts, rebuilds
    /// the model and sends a request with downitem 0.
    /// </summary>
    private void EquiptItem(int resourceId, int index, int currentSelectHeroID)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].heroID = currentSelectHeroID;
        _resouceSlots[index].SetItemData(resourceId);

        EquipMatchingPart((int)Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type,
                          Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype,
                          resourceId);

        //换完装备后 更换武器模型
        if (index == (int)HeroEquipType.HandWepen)
        {
            // The weapon gear holds the item's AvatarID, which is what later model builds use for
            // the weapon.
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Weapon] = (int)Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        if (index == (int)HeroEquipType.Avatar)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Avatar] = (int)Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        int temitemId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._ConfigId;
        ItemConfig detailItem = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(temitemId) as ItemConfig;
        var skillid = detailItem.RelateSkillID;
        if (skillid != 0)
        {
            var skilldata = new RoleSkillData(skillid);
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._skillDatas.AddEquipSkill(skilldata);
        }

        // This broadcast reaches OnRoleEquipChange here, which runs RefreshItemSlot and redraws
        // the whole page before changeHeroAnimation runs.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, currentSelectHeroID);
        changeHeroAnimation();

        //发送装配装备的请求
        Cmd.WearItem_Request request = new Cmd.WearItem_Request();
        request.heroidx = currentSelectHeroID;
        request.onitem = resourceId;
        request.downitem = 0;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.WearItem_Request>(Net.NetProtocol.CP_WEAR_EQUIP, request);
    }

    /// <summary>
    /// Swaps a new item into an occupied slot. Unlike EquiptItem, it also clears the old item's
    /// owner and reports the old item as downitem.
    /// </summary>
    private void ChangeEquiptItem(int resourceId, int index, int currentSelectHeroID, ClickableSlotLogic solt)
    {
        //换装备
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].heroID = currentSelectHeroID;
        // The old item id is read from the slot here and again for the request. Both reads must
        // come before SetItemData below, which overwrites the slot's ItemId.
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resouceSlots[index].ItemId].heroID = 0;

        Cmd.WearItem_Request request = new Cmd.WearItem_Request();
        request.heroidx = currentSelectHeroID;
        request.onitem = resourceId;
        request.downitem = _resouceSlots[index].ItemId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.WearItem_Request>(Net.NetProtocol.CP_WEAR_EQUIP, request);

        // The equipment entry, gears and skill that follow are updated in the same way as in
        // EquiptItem.
        _resouceSlots[index].SetItemData(resourceId);

        EquipMatchingPart((int)Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type,
                          Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype,
                          resourceId);

        if (index == (int)HeroEquipType.HandWepen)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Weapon] = (int)Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        if (index == (int)HeroEquipType.Avatar)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Avatar] = (int)Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        int temitemId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._ConfigId;
        ItemConfig detailItem = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(temitemId) as ItemConfig;
        var skillid = detailItem.RelateSkillID;
        if (skillid != 0)
        {
            var skilldata = new RoleSkillData(skillid);
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._skillDatas.AddEquipSkill(skilldata);
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, currentSelectHeroID);
        changeHeroAnimation();
    }


    /// <summary>
    /// Plays a sound, then scans slots from 0 to 6 and acts on the first slot that matches. Slots 0
    /// to 3 and 6 match on main type alone, while slots 4 and 5 also need the subtype to match.
    /// Returns true only when the item fills an empty slot. A swap, a failed level or type check,
    /// or no matching slot all return false.
    /// </summary>
    public bool AddEquipmentResource(ClickableSlotLogic solt)
    {
        //播放音效
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
        int itemId = solt.ItemId;
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            //装备栏是空的
            if (!_resouceSlots[i].HasItem())
            {
                // These slots are told apart by main type alone. The other two share a main type
                // and are told apart by subtype.
                if (i <= 3 || i == 6)
                {
                    //如果物品的主类型相同  
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type == (int)_resouceSlots[i]._EquipType)
                    {
                        // A failed check ends the whole scan, so a later slot that might also
                        // match is not tried.
                        if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._Subtype, itemId))
                        {
                            return false;
                        }
                        EquiptItem(itemId, i, currentSelectHeroID);
                        return true;
                    }
                }
                else if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type == (int)_resouceSlots[i]._EquipType &&
                        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._Subtype == (int)_resouceSlots[i]._SubType)
                {
                    if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._Subtype, itemId))
                    {
                        return false;
                    }
                    EquiptItem(itemId, i, currentSelectHeroID);
                    return true;
                }
            }
            //如果装备栏不是空的
            else
            {
                //如果把物品拖到的槽有对应类型的物品那么栏位中的物品会被替换下来拖回背包
                if (i <= 3 || i == 6)
                {
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type == (int)_resouceSlots[i]._EquipType)
                    {
                        if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._Subtype, itemId))
                        {
                            return false;
                        }
                        // A swap returns false even though it succeeded, so the caller cannot tell
                        // it apart from a failure by the result.
                        ChangeEquiptItem(itemId, i, currentSelectHeroID, solt);
                        return false;
                    }
                }
                else if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type == (int)_resouceSlots[i]._EquipType && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._Subtype == (int)_resouceSlots[i]._SubType)
                {
                    if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._Subtype, itemId))
                    {
                        return false;
                    }
                    ChangeEquiptItem(itemId, i, currentSelectHeroID, solt);
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Unequips the clicked slot's item. It clears the item's owner, zeroes the role's equipment
    /// entry at the slot's grid id, clears the weapon or avatar gear for those slots, and adds an
    /// empty equip skill. It then sends a request with onitem 0 and downitem set to the item,
    /// broadcasts, clears the slot and rebuilds the model.
    /// </summary>
    private void OnDischargeEquipItem(ClickableSlotLogic solt)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[solt.ItemId].heroID = 0;

        // The role is located through mGameRoleSystemUiData.CurrentSelectHero, the same value
        // RefreshItemSlot copies into currentSelectHeroIndex for hired heroes.
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero]._equipments[(int)solt.GridID] = 0;
        if (solt.GridID == (int)HeroEquipType.HandWepen)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Weapon] = 0;
        }
        if (solt.GridID == (int)HeroEquipType.Avatar)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Avatar] = 0;
        }
        var skilldata = new RoleSkillData();
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._skillDatas.AddEquipSkill(skilldata);
        Cmd.WearItem_Request request = new Cmd.WearItem_Request();
        request.heroidx = currentSelectHeroID;
        request.onitem = 0;
        // solt.ItemId is read here, before ResetItemData clears it further down.
        request.downitem = solt.ItemId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.WearItem_Request>(Net.NetProtocol.CP_WEAR_EQUIP, request);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, currentSelectHeroID);
        solt.ResetItemData(false);
        changeHeroAnimation();
    }

    /// <summary>
    /// 角色穿戴的缠绕选中
    /// </summary>
    /// <param name="solt"></param>
    public void OnRoleEquipItemSelected(ClickableSlotLogic solt)
    {
        // Finds the clicked item's index in currentHero's equipment. If the id appears more than
        // once the last index wins, and with no match the index falls back to 3. For example, item
        // 57 at index 2 gives 2.
        this.m_EquipSelectIndex = -1;
        for(int i = 0; i < currentHero._equipments.Length; i++)
        {
            if(solt.ItemId == currentHero._equipments[i])
            {
                this.m_EquipSelectIndex = i;
            }
        }

        this.m_EquipSelectIndex = this.m_EquipSelectIndex > -1 ? this.m_EquipSelectIndex : 3;
    }

    /// <summary>
    /// Acts only on items listed in _resourceList. A click on any other item leaves the slot as it
    /// is.
    /// </summary>
    public void DeleteEquipmentResource(ClickableSlotLogic slot)
    {
        if (_resourceList.Contains(slot.ItemId))
        {
            _resourceList.Remove(slot.ItemId);
            slot.ResetItemData(false);
        }
    }

    
}
