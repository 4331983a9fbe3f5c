/*
 * Drives a modal item-combining panel: given a target item, it finds the item's combine recipe,
 * shows the gold, corps level and up to three ingredients that recipe needs, and sends a combine
 * request to the main server. Clicking an ingredient that has its own recipe drills into that
 * recipe and appends it to a breadcrumb row of check slots. Clicking an earlier slot cuts the
 * trail back to that point. Two parallel caches hold the trail and the current index into it, and
 * every refresh reads the recipe at that index. Three flags, one each for gold, ingredients and
 * level, decide whether the combine buttons are enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

public class HeroAdvancedCombinePanelLogic : DataUpdatePanel
{
    /// <summary>
    /// Item ID whose config supplies the icon and name shown on the gold widgets and is passed to
    /// the acquire-source panel by the add-gold button.
    /// </summary>
    const int mc_iItemID = 120600001;
    public GameObject m_goClosedBtn;
    public GameObject m_goCombineOneBtn;
    public GameObject m_goCombineAllBtn;
    public GameObject m_goAddGoldBtn;
    public GameObject m_goTargetItemBig;
    public GameObject m_goTargetItemMiddle;
    public UITexture m_texGoldTexture;
    public UILabel m_lblGoldName;


    public UILabel m_lblConbineTitle;
    public UILabel m_lblConsumeGoldText;
    public UILabel m_lblConsumeOneBtnText;
    public UILabel m_lblConsumeAllBtnText;
    public UILabel m_lblCorpsLevelTips;
    public UILabel m_lblHasItemNum;
    public UILabel m_lblItemName;
    public UILabel m_lblGoldCost;
    public List<GameObject> m_lstItemList;
    public List<UILabel> m_lblItemNumList;
    public List<UITexture> m_texItemIconList;
    public List<UISprite> m_sptItemBgList;
    public List<GameObject> m_goItemDirBgList;
    public List<GameObject> m_lstItemCheckList;
    public UILabel m_lblCheckTips; 

    //特效
    public GameObject m_goStrengthenLvUpEffect;



    // 合成所需的材料默认是1个 消消乐的规则，不可变动
    int m_iConsumeItemNum = 1;
    /// <summary>
    /// Each flag is reset to true and then cleared by its own check (UpdateCombineGold,
    /// SetOneItemInfo, SetPanelDetailData); UpdaeBtnState enables the buttons only when all three
    /// are true.
    /// </summary>
    bool m_canCombineItemGold = true;
    bool m_canCombineItemNum = true;
    bool m_canCombineItemLevel = true;

    string m_strCorpsLevelWarningText;
    /// <summary>
    /// Parallel lists: entry i of the need-count cache belongs to recipe i of the config cache, and
    /// together they form the breadcrumb trail shown in m_lstItemCheckList.
    /// </summary>
    List<ItemCombineConfig> m_lstItemCombineCfgCache = new List<ItemCombineConfig>();
    List<int> m_lstNeedItemNumCache = new List<int>();
    //当前显示的合成配置的缓存下表
    int m_iCurShowCombineCfgIndex = -1;
    /// <summary>
    /// The setter runs OnCheckItemChange while the backing field still holds the old index, because
    /// that method compares the new index with the old one to decide whether to trim the trail or
    /// draw a new slot.
    /// </summary>
    int CurShowCombineCfgIndex
    {
        get { return m_iCurShowCombineCfgIndex; }
        set
        {
            OnCheckItemChange(value);
            m_iCurShowCombineCfgIndex = value;
        }
    }
    //一个，二个，三个时所需要的三个道具的初始位置，美术要求，不要动
    Vector3[] m_vec3InitItemPosArray = new Vector3[]
    {
        new Vector3(-156.07f,-122.18f,0),
        new Vector3(-218.46f,-122.18f,0),
        new Vector3(-95.9f,-122.18f,0),
        new Vector3(-264.7f,-122.18f,0),
        new Vector3(-156.07f,-122.18f,0),
        new Vector3(-47.1f,-122.18f,0),
    };

    /// <summary>
    /// Handlers are wired here rather than in Start because Create calls Init right after the
    /// prefab is shown, and Init can already need the cached localized strings.
    /// </summary>
    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Combine_Item_Finish, OnCombineItemRes);
        UIEventListener.Get(m_goAddGoldBtn).onClick = OnAddGoldBtnClicked;
        UIEventListener.Get(m_goCombineOneBtn).onClick = OnClickCombineOneBtn;
        UIEventListener.Get(m_goCombineAllBtn).onClick = OnClickCombineAllBtn;
        UIEventListener.Get(m_goClosedBtn).onClick = OnBackBtnClick; 

        for (int i = 0; i < m_lstItemList.Count; ++i)
        {
            // Ingredient and check slots share one handler each, which identifies the clicked slot
            // by GameObject name, so the slots in each list need distinct names.
            UIEventListener.Get(m_lstItemList[i]).onClick += OnClickNeedItem;
        }

        for (int i = 0; i < m_lstItemCheckList.Count; ++i)
        {
            UIEventListener.Get(m_lstItemCheckList[i]).onClick += OnClickItemCheckItem;
        }

		ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey (HeroAdvancedCombinePanelLogic.mc_iItemID);
		if (itemCfg != null) 
		{
			TexTexture inset = Singleton<TextureAtlasMG>.Ins.getTextureByName (itemCfg.IconName, itemCfg.IconAtlas);
			if (inset != null) 
			{
				inset.setUITexture (m_texGoldTexture);
			}
            // The scale is applied whenever the config exists, even if no texture was found.
            m_texGoldTexture.transform.localScale = new Vector3(30,30, 1);
        }


		LabelTextInit ();
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.CombineItem);
    }

    void Start()
    {
        //增加钻石变化时要调用的更新函数
        AddDataUpdateFunc(OnBuyItemFreshPanel, this.gameObject);
    }

    /// <summary>
    /// Pairs with the AddListener in Awake so a destroyed panel no longer receives combine results.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Combine_Item_Finish, OnCombineItemRes);
    }

	void LabelTextInit()
	{
        m_lblGoldName.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(mc_iItemID).NameKey);
        m_lblConbineTitle.text = Localization.instance.Get("prefabs_Combine_01");
        m_lblConsumeGoldText.text = Localization.instance.Get("prefabs_Combine_04");
        m_lblConsumeOneBtnText.text = Localization.instance.Get("prefabs_Combine_05");
        m_lblConsumeAllBtnText.text = Localization.instance.Get("prefabs_Combine_06");
        m_strCorpsLevelWarningText = Localization.instance.Get("prefabs_Combine_03");
        m_lblCheckTips.text = Localization.instance.Get("prefabs_Combine_07"); 
	}

    /// <summary>
    /// Starts a fresh trail, so the requested item becomes the first recipe in the breadcrumb row.
    /// </summary>
    public void Init(int iItemID, int iNeedItemNum)
    {
        m_lstItemCombineCfgCache.Clear();
        m_lstNeedItemNumCache.Clear();
        RefreshPanel(iItemID, iNeedItemNum);
    }

    /// <summary>
    /// Appends a recipe only if its ID is not already in the trail. On a duplicate nothing is added
    /// and the current index is left unchanged.
    /// </summary>
    void AddItemCombineConfigCache(ItemCombineConfig itemCombineCfg, int iNeedItemNum)
    {
        bool isNeedAdd = true;
        for (int i = 0; i < m_lstItemCombineCfgCache.Count; ++i)
        {
            if (itemCombineCfg.ID == m_lstItemCombineCfgCache[i].ID)
            {
                isNeedAdd = false;
                break;
            }
        }
        // Both lists are appended before the index is incremented, so the setter's
        // OnCheckItemChange can already read the new entry at the new index, for example going
        // from -1 to 0 on the first call.
        if (isNeedAdd)
        {
            m_lstNeedItemNumCache.Add(iNeedItemNum);
            m_lstItemCombineCfgCache.Add(itemCombineCfg);
            ++CurShowCombineCfgIndex;
        }
    }

    /// <summary>
    /// Resolves item ID to ItemConfig.CombineId to ItemCombineConfig. If either lookup fails, it
    /// logs and leaves the panel and trail untouched; otherwise it pushes the recipe onto the trail
    /// and redraws.
    /// </summary>
    public void RefreshPanel(int iItemID, int iNeedItemNum)
    {
        //根据传入的道具的ID寻找对应的合成配置
        ItemConfig curItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemID);
        if (curItemConfig == null)
        {
            DebugEx.Error("Can't find itemconfig id = " + iItemID);
            return;
        }
        ItemCombineConfig curItemCobineConfig = Singleton<ConfigMG>.Ins.m_ItemCombineTable.GetConfigByKey(curItemConfig.CombineId);
        if (curItemCobineConfig == null)
        {
            DebugEx.Error("Can't find ItemCombineConfig CombineID = " + curItemConfig.CombineId);
            return;
        }
        AddItemCombineConfigCache(curItemCobineConfig, iNeedItemNum);
        SetPanelDetailData(curItemCobineConfig);
    }

    /// <summary>
    /// Redraws everything for one recipe. The steps run in order so that the gold, level and
    /// ingredient flags are all recomputed before UpdaeBtnState reads them at the end.
    /// </summary>
    void SetPanelDetailData(ItemCombineConfig itemCombineCfg)
    {
        m_canCombineItemLevel = true;
        UpdateCombineGold(itemCombineCfg);
        //判断军团等级是否满足，不满足则显示需要军团的最低等级
        if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel >= itemCombineCfg.NeedMclevel)
        {
            m_lblCorpsLevelTips.gameObject.SetActive(false);
        }
        else
        {
            m_lblCorpsLevelTips.text = string.Format(m_strCorpsLevelWarningText, itemCombineCfg.NeedMclevel);
            m_lblCorpsLevelTips.gameObject.SetActive(true);
            m_canCombineItemLevel = false;
        }

        int iHasItemNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(itemCombineCfg.CombineOutID);
        // The needed quantity comes from the trail cache at the current index rather than from the
        // recipe.
        int iConsumeItemNum = m_lstNeedItemNumCache[CurShowCombineCfgIndex];
        if (iHasItemNum >= iConsumeItemNum)
        {
            // NGUI color markup: needing 1 while owning 3 renders "1(3)" with the count in green;
            // the red branch renders it in red.
            m_lblHasItemNum.text = iConsumeItemNum.ToString() + "[50b73d](" + iHasItemNum + ")[-]";
        }
        else
        {
            m_lblHasItemNum.text = iConsumeItemNum.ToString() + "[ff0000](" + iHasItemNum + ")[-]";
        }

        m_lblItemName.text = UnityUtility.GetItemNameWithQualityColor(itemCombineCfg.CombineOutID);


        SetNeedItems(itemCombineCfg);
        SetItemIconAndBg(m_goTargetItemBig, "Texture", "Sprite", itemCombineCfg.CombineOutID);
        SetItemIconAndBg(m_goTargetItemMiddle, "Texture", "Sprite", itemCombineCfg.CombineOutID);
        // Must stay last; it reads flags set by the calls above.
        UpdaeBtnState();
    }

    /// <summary>
    /// Shows cost followed by owned gold in green or red, e.g. cost 500 and owned 200 gives
    /// "500(200)" in red and disables combining.
    /// </summary>
    void UpdateCombineGold(ItemCombineConfig itemCombineCfg)
    {
        m_canCombineItemGold = true;
        int iHasGold = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
        if (iHasGold >= itemCombineCfg.CombineGold)
        {
            m_lblGoldCost.text = itemCombineCfg.CombineGold + "([098C2B]" + iHasGold + "[-])";
        }
        else
        {
            m_lblGoldCost.text = itemCombineCfg.CombineGold + "([ff0000]" + iHasGold + "[-])";
            m_canCombineItemGold = false;
        }
    }

    /// <summary>
    /// Combine-one and combine-all share the same three conditions.
    /// </summary>
    void UpdaeBtnState()
    {
        m_goCombineOneBtn.GetComponent<UIButton>().isEnabled = (m_canCombineItemGold && m_canCombineItemNum && m_canCombineItemLevel);
        m_goCombineAllBtn.GetComponent<UIButton>().isEnabled = (m_canCombineItemGold && m_canCombineItemNum && m_canCombineItemLevel);
    }

    /// <summary>
    /// When the recipe lists no ingredient IDs, neither the slots nor m_canCombineItemNum are
    /// touched, so the flag keeps its value from the previous recipe.
    /// </summary>
    void SetNeedItems(ItemCombineConfig itemCombineCfg)
    {
        int iNeedItemsNum = GetNeedItemsNum(itemCombineCfg);
        if (iNeedItemsNum > 0)
        {
            SetItemDirBg(iNeedItemsNum);
            SetItemsInfo(iNeedItemsNum, itemCombineCfg);
        }
    }

    /// <summary>
    /// Layout positions come from m_vec3InitItemPosArray: one ingredient uses entry 0, two use
    /// entries 1–2, and three use entries 3–5. Unused slots are hidden.
    /// </summary>
    void SetItemsInfo(int iNeedItemNum, ItemCombineConfig itemCombineCfg)
    {
        m_canCombineItemNum = true;
        switch (iNeedItemNum)
        {
            case 1:
                SetOneItemInfo(0, m_vec3InitItemPosArray[0], itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);
                m_lstItemList[1].SetActive(false);
                m_lstItemList[2].SetActive(false);
                break;
            case 2:
                SetOneItemInfo(0, m_vec3InitItemPosArray[1], itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);
                SetOneItemInfo(1, m_vec3InitItemPosArray[2], itemCombineCfg.ItemID2, itemCombineCfg.ItemNum2);
                m_lstItemList[2].SetActive(false);
                break;
            case 3:
                SetOneItemInfo(0, m_vec3InitItemPosArray[3], itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);
                SetOneItemInfo(1, m_vec3InitItemPosArray[4], itemCombineCfg.ItemID2, itemCombineCfg.ItemNum2);
                SetOneItemInfo(2, m_vec3InitItemPosArray[5], itemCombineCfg.ItemID3, itemCombineCfg.ItemNum3);
                break;
        }
    }

    /// <summary>
    /// Indices outside 0–2 are ignored. The label is written before the config lookup, so a missing
    /// config still shows counts and can still clear the ingredient flag.
    /// </summary>
    void SetOneItemInfo(int iIndex, Vector3 pos, int iItemId, int iNeedNum)
    {
        if (iIndex >= 0 && iIndex < 3)
        {
            GameObject goItem = m_lstItemList[iIndex];
            int itemNum = 0;
            ItemData itemData;
            // An item absent from the player's item dictionary counts as owning 0.
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(iItemId, out itemData))
            {
                itemNum = itemData.itemnum;
            }

            if (itemNum >= iNeedNum)
            {
                m_lblItemNumList[iIndex].text = iNeedNum + "[50b73d](" + itemNum + ")[-]";
            }
            else
            {
                m_lblItemNumList[iIndex].text = iNeedNum + "[ff0000](" + itemNum + ")[-]";
                m_canCombineItemNum = false;
            }
            // On a missing config the icon, background, position and active state of this slot are
            // left as they were.
            ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
            if (itemCfg == null)
            {
                Debug.Log("ItemTable is not exeist key " + iItemId);
                return;
            }

            TexTexture inset = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemCfg.IconName, itemCfg.IconAtlas);
            if (inset != null)
            {
                inset.setUITexture(m_texItemIconList[iIndex]);
            }
            m_texItemIconList[iIndex].transform.localPosition = new Vector3(0,0,-2 );

            int iQuality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId).Quality;
            // A quality of 0 returns before the slot is positioned and activated, so its previous
            // position and visibility remain.
            if (iQuality == 0)
            {
                return;
            }
            m_sptItemBgList[iIndex].spriteName = "slot_" + iQuality + "_1";
            goItem.transform.localPosition = pos;
            goItem.SetActive(true);
        }
    }

    /// <summary>
    /// Fills a widget that has child objects named strIconName and strBgName. The background sprite
    /// name is built from quality, e.g. quality 3 gives "slot_3_1"; quality 0 leaves the background
    /// sprite unchanged.
    /// </summary>
    void SetItemIconAndBg(GameObject goParent, string strIconName, string strBgName, int iItemId)
    {
        ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
        if (itemCfg == null)
        {
            Debug.Log("ItemTable is not exeist key " + iItemId);
            return;
        }

        UITexture texIcon = goParent.transform.FindChild(strIconName).GetComponent<UITexture>();
        UISprite sptBg = goParent.transform.FindChild(strBgName).GetComponent<UISprite>();

        TexTexture inset = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemCfg.IconName, itemCfg.IconAtlas);
        if (inset != null)
        {
            inset.setUITexture(texIcon);
        }


        texIcon.transform.localPosition = new Vector3(0, 0, -15);

        int iQuality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId).Quality;
        if (iQuality == 0)
        {
            return;
        }
        sptBg.spriteName = "slot_" + iQuality + "_1";
    }

    /// <summary>
    /// Counts the non-zero ingredient IDs, giving a value from 0 to 3.
    /// </summary>
    int GetNeedItemsNum(ItemCombineConfig itemCombineCfg)
    {
        int iNeedItemNum = 0;
        if (itemCombineCfg.ItemID1 != 0)
        {
            ++iNeedItemNum;
        }
        if (itemCombineCfg.ItemID2 != 0)
        {
            ++iNeedItemNum;
        }
        if (itemCombineCfg.ItemID3 != 0)
        {
            ++iNeedItemNum;
        }
        return iNeedItemNum;
    }

    /// <summary>
    /// Uses four direction backgrounds: one or two ingredients each show a single background (0 or
    /// 1), while three ingredients show both 2 and 3.
    /// </summary>
    void SetItemDirBg(int iNeedItemNum)
    {
        switch (iNeedItemNum)
        {
            case 1:
                m_goItemDirBgList[0].SetActive(true);
                m_goItemDirBgList[1].SetActive(false);
                m_goItemDirBgList[2].SetActive(false);
                m_goItemDirBgList[3].SetActive(false);
                break;
            case 2:
                m_goItemDirBgList[0].SetActive(false);
                m_goItemDirBgList[1].SetActive(true);
                m_goItemDirBgList[2].SetActive(false);
                m_goItemDirBgList[3].SetActive(false);
                break;
            case 3:
                m_goItemDirBgList[0].SetActive(false);
                m_goItemDirBgList[1].SetActive(false);
                m_goItemDirBgList[2].SetActive(true);
                m_goItemDirBgList[3].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Moving back trims the trail, moving forward draws the output icon of the newly reached
    /// recipe into its check slot, and then the visibility and "mark" highlight of every check slot
    /// is refreshed.
    /// </summary>
    void OnCheckItemChange(int iNewIndex)
    {
        if (iNewIndex == m_iCurShowCombineCfgIndex)
        {
            return;
        }
        if (iNewIndex < m_iCurShowCombineCfgIndex)
        {
            // Example: trail entries 0–3 with index 3, and the player clicks slot 1;
            // removeBeginIndex is 2, so two entries are removed and entries 0–1 remain.
            int removeBeginIndex = iNewIndex + 1;
            m_lstItemCombineCfgCache.RemoveRange(removeBeginIndex, m_lstItemCombineCfgCache.Count - removeBeginIndex);
            if (m_lstNeedItemNumCache.Count > removeBeginIndex)
            {
                m_lstNeedItemNumCache.RemoveRange(removeBeginIndex, m_lstNeedItemNumCache.Count - removeBeginIndex);
            }
        }
        else
        {
            // Forward moves only happen after AddItemCombineConfigCache has appended the entry, so
            // index iNewIndex exists here.
            int iCombineOutID = m_lstItemCombineCfgCache[iNewIndex].CombineOutID;
            SetItemIconAndBg(m_lstItemCheckList[iNewIndex], "Texture", "Sprite", iCombineOutID);
        }

        // Slots before the current one stay visible without the mark, the current slot shows the
        // mark, and later slots are hidden.
        for (int i = 0; i < m_lstItemCheckList.Count; ++i)
        {
            if (i == iNewIndex)
            {
                m_lstItemCheckList[i].SetActive(true);
                UnityUtility.SetChildObjectVisible(m_lstItemCheckList[i], "mark", true);
            }
            else if (i > iNewIndex)
            {
                m_lstItemCheckList[i].SetActive(false);
            }
            else
            {
                m_lstItemCheckList[i].SetActive(true);
                UnityUtility.SetChildObjectVisible(m_lstItemCheckList[i], "mark", false);
            }
        }
    }

    void OnBackBtnClick(GameObject obj)
    {
        Destroy(this.gameObject);
    }

    void OnAddGoldBtnClicked(GameObject go)
    {
        // Opens the acquire-source panel for the gold item with a quantity of 1.
        GetGoodWayPanelUIScript.Create(mc_iItemID, m_iConsumeItemNum);
    }

    void OnClickCombineOneBtn(GameObject go)
    {
        SendDataServer(false);
    }

    void OnClickCombineAllBtn(GameObject go)
    {
        SendDataServer(true);
    }

    /// <summary>
    /// Sends the ID of the recipe currently shown; isCombineAll distinguishes the two buttons. The
    /// reply arrives through the Combine_Item_Finish notification.
    /// </summary>
    void SendDataServer(bool isCombineAll)
    {
        ItemCombine_Request request = new ItemCombine_Request();
        request.combine_all = isCombineAll;
        request.combine_idx = m_lstItemCombineCfgCache[CurShowCombineCfgIndex].ID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ITEM_COMBINE, request);
    }

    /// <summary>
    /// Redraws the current recipe with post-combine counts and gold.
    /// </summary>
    void OnCombineItemRes()
    {
        //刷新显示数据
        ItemCombineConfig itemCombineCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
        SetPanelDetailData(itemCombineCfg);
        // Deactivating and then reactivating the effect object restarts it even if it is still
        // active from an earlier combine.
        m_goStrengthenLvUpEffect.SetActive(false);
        m_goStrengthenLvUpEffect.SetActive(true);
    }

    /// <summary>
    /// Maps the clicked slot (0–2) to the matching ItemID/ItemNum pair of the current recipe.
    /// </summary>
    void OnClickNeedItem(GameObject obj)
    {
        ItemCombineConfig itemCombineCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
        for (int i = 0; i < 3; i++)
        {
            GameObject goItem = m_lstItemList[i];
            if (obj.name == goItem.name)
            {
                if (i == 0)
                {
                    DoClickNeedItemEvent(itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);
                }
                else if (i == 1)
                {
                    DoClickNeedItemEvent(itemCombineCfg.ItemID2, itemCombineCfg.ItemNum2);
                }
                else if (i == 2)
                {
                    DoClickNeedItemEvent(itemCombineCfg.ItemID3, itemCombineCfg.ItemNum3);
                }
            }
        }
    }

    /// <summary>
    /// Ingredients that have their own recipe drill down, adding a trail entry through
    /// RefreshPanel. Others open the acquire-source panel for that item and quantity.
    /// </summary>
    void DoClickNeedItemEvent(int iItemId, int iItemNum)
    {
        ItemConfig curItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
        if (curItemConfig == null)
        {
            Debug.Log("ItemTable is not exeist key " + iItemId);
            return;
        }

        if (curItemConfig.CombineId != 0)
        {
            RefreshPanel(iItemId, iItemNum);
        }
        else
        {
            GetGoodWayPanelUIScript.Create(iItemId, iItemNum);
        }
    }

    /// <summary>
    /// Scans five check slots by name, so m_lstItemCheckList must hold at least five entries.
    /// Setting the index first trims or updates the trail before the redraw.
    /// </summary>
    void OnClickItemCheckItem(GameObject obj)
    {
        for (int i = 0; i < 5; ++i)
        {
            GameObject goItem = m_lstItemCheckList[i];
            if (obj.name == goItem.name)
            {
                CurShowCombineCfgIndex = i;
                ItemCombineConfig itemCombineCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
                SetPanelDetailData(itemCombineCfg);
            }
        }
    }

    /// <summary>
    /// Registered through AddDataUpdateFunc in Start. It refreshes ingredients, gold and buttons
    /// for the current recipe but leaves the level check and target display as they were.
    /// </summary>
    void OnBuyItemFreshPanel()
    {
        ItemCombineConfig itemCombineCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
        SetNeedItems(itemCombineCfg);
        UpdateCombineGold(itemCombineCfg);
        UpdaeBtnState();
    }

    /// <summary>
    /// Shows the prefab as a modal popup and forwards both arguments to Init, the second as the
    /// needed quantity.
    /// </summary>
    public static void Create(int iItemId, int iNeedItemID)
    {
        GameObject CombineItemPanelUIObj = UiFactory.Ins.ShowModalUI(UiPrefabName.CombineItemPanel , false, UIEffectType.PopOut);
        CombineItemPanelUIObj.GetComponent<HeroAdvancedCombinePanelLogic>().Init(iItemId, iNeedItemID);
    }
}
