/*
 * Runs the guild store panel. Start reads the refresh-cost settings, shows the store level, builds
 * a scroll grid from three recycled row objects and asks the server for shop data. Protocol
 * callbacks store each reply in DataCenter and redraw the grid. The shop id list, the number of
 * open slots and the discount depend on the guild's store level, and RefreshStoreInfoNode
 * recomputes them only when that level rises; it also runs on each donation success. Buying and
 * manual refresh check the currency before sending a request, and their replies deduct the cost
 * locally.
 */
using Net;
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using ProtoBuf;
using System;

public class GuildStorePanelLogic : DataUpdatePanel
{
    //CS:SetupPrefab_Start
    public GameObject      closeBtn;
    public GameObject      RefreshBtn;
    public GameObject      StoreItemNode;
    public UILabel         CostLaber;
    public UILabel         TimeCdLaber;
    public UILabel         HonoursLaber;
    public UILabel         RefreshBtnLabel;
    public UILabel         TitleLabel;
    public UILabel         StoreLvLabel;
    public UILabel         StoreExpLabel;
    public GameObject      DonateBtn;
    //CS:SetupPrefab_End

    GameObject m_StoreItemPrefab = null;
    UIDraggablePanelEx m_DraggablePanel;
    /// <summary>
    /// Holds the slot of the last buy click, so the buy reply knows which price to deduct and which
    /// slot to redraw.
    /// </summary>
    MysteryStoreItemSlot m_currentMysteryStoreItemSlot;
    int currentTotalShopNums = 0;
    /// <summary>
    /// This is loaded from the server's guild_upcount and goes up by one after each successful
    /// manual refresh, and it drives the refresh cost.
    /// </summary>
    int currentRefreshTimes = 0;      //当前已刷新次数

    int GuildShopInitial = 0;
    int GuildShopPeak = 0;            //消耗道具峰值
    int GuildShopStep = 0;            //消耗道具步长
    int costToken = 0;

    /// <summary>
    /// Each scroll row holds four items, and the draggable panel counts rows, not items.
    /// </summary>
    int c_ItemColumns = 4;
    int CdTime = 0;                   //刷新CD时间
    bool hasRefresh = false;            //确定只自动刷新一次

    /// <summary>
    /// This multiplier applies to every displayed price. It comes from FuntionNum2 / 1000, so 800
    /// gives 0.8.
    /// </summary>
    float currentShopDiscount = 1f;   //当前的折扣

    /// <summary>
    /// It starts at 0, so the first RefreshStoreInfoNode call at any level above 0 builds the shop
    /// list.
    /// </summary>
    int preGuildShopLv = 0;            //用来记录Lv是否发生了变化

    List<int> shopIdList = new List<int>();

    void Awake()
    {
        // The listener is added in Awake and removed in OnDestroy, so donation events refresh the
        // level info while the panel exists.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Donate_Guild_Success, RefreshStoreInfoNode);
    }

    void Start()
    {
        // The cost settings must be loaded before any server reply calls refreshCostValue.
        refreshShopSetting();
        LabelTextInit();
        // m_DraggablePanel is still null here, so UpdateAllItems only resets the list, and the
        // grid fills once the load reply arrives.
        RefreshStoreInfoNode();

        UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
        UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;
        UIEventListener.Get(DonateBtn).onClick = OnDonateBtnClick;

        // The handlers are registered before the load request below is sent, and they are removed
        // in OnDestroy.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_BUY_GUILD_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_MANUALUP_GUILD_SHOP, OnManualRefreshMShop);

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();

        
        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeStoreItemArea");

        // Three row objects are created and reused by the panel as it scrolls, and
        // ScrollItemDataChange fills each one for the row it currently shows.
        for (int i = 0; i < 3; i++)
        {
            GameObject go = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab, true);
            m_DraggablePanel.AddChildGameObject(go);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ARENASHOP, null);

        // UpdateRefreshCdTime treats this value as seconds.
        CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
        TimeCdLaber.text = Localization.instance.Get("ExpeditionShop_001");

        refreshHonours();

        AddDataUpdateFunc(refreshHonours, gameObject);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Donate_Guild_Success, RefreshStoreInfoNode);

        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_BUY_GUILD_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_MANUALUP_GUILD_SHOP, OnManualRefreshMShop);
    }

    /// <summary>
    /// 设置可用的ID
    /// </summary>
    void setAvailableShopId()
    {
        // UnionMainTable keys are 380001000 plus the store level, so level 3 reads row 380001003,
        // and FuntionNum there is the number of open slots.
        UnionMainTable t = Singleton<ConfigMG>.Ins.m_UnionMainTable;

        currentTotalShopNums = t.GetConfigByKey(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shoplv + 380001000).FuntionNum;  //获取当前可用条数

        shopIdList.Clear();

        int allItemIdNum = 0;
        foreach (UnionMainConfig config in t.GetConfig().Values)
        {
            // Integer division picks rows in the 380001xxx range, for example 380001003 / 1000 =
            // 380001. If several rows have UnionExp -1, the last one found sets the total, and if
            // none match the total stays 0 and the list is left empty.
            if (config.ID / 1000 == 380001 && config.UnionExp == -1) //获取id总条数
            {
                allItemIdNum = (int)config.FuntionNum;
            }
        }

        int tempItemNum = 0;                                         //这样写以后，当策划的表发生顺序改变时，此处不会改变流程
        // The list takes the first allItemIdNum keys of the shop table, open or not, and
        // currentTotalShopNums later decides which of them are open.
        foreach (int id in Singleton<ConfigMG>.Ins.m_UnionShopTable.GetConfig().Keys)           //循环这个大表
        {
            if (tempItemNum >= allItemIdNum)
            {
                break;
            }

            shopIdList.Add(id);
            tempItemNum++;
        }
    }

    /// <summary>
    /// 设置折扣值
    /// </summary>
    void setShopDiscount()
    {
        int discount = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shoplv + 380001000).FuntionNum2;
        // Integer 800 divided by 1000f gives 0.8, and a missing value of 0 makes every price 0.
        currentShopDiscount = discount / 1000f;
    }

    void refreshShopSetting()
    {
        GuildShopInitial = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionShopInitial").Value;
        GuildShopPeak = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionShopPeak").Value;
        GuildShopStep = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("UnionShopStep").Value;
    }

    void refreshCostValue()
    {
        // The cost grows with the refresh count and is capped. With Initial 10, Step 5 and Peak
        // 30, refreshes 0 through 5 cost 10, 15, 20, 25, 30 and 30.
        costToken = Mathf.Min(GuildShopInitial + GuildShopStep * currentRefreshTimes, GuildShopPeak);
        CostLaber.text = string.Format(Localization.instance.Get("Guild_Shop_104"), costToken.ToString());
    }

    void LabelTextInit()
    {
        RefreshBtnLabel.text = Localization.instance.Get("prefabs_20_01");
        TitleLabel.text = Localization.instance.Get("Guild_Main_102");
    }

    void OnLoadChanllengeShopSrvResponse(object _Obj)
    {
        // EventData First holds the error code and Second holds the reply bytes. The buy handler
        // also reads Third, which is the request that was sent.
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_LOAD_ARENASHOP_Handler server return error: " + result);
            return;
        }

        byte[] retBuffer = (byte[])(EventData.Second(_Obj));
        Cmd.AshopData resData = SerializerFunc.Deserialize<Cmd.AshopData>(retBuffer);
        currentRefreshTimes = resData.guild_upcount;

        Singleton<DataCenter>.Ins.m_AshopData = resData;

        RefreshStoreItemList();
    }

    void OnBuyArenaShopItemSuccess(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)                     //返回失败
        {
            Debug.LogError("on CP_BUY_ARENASHOPITEM server return error: " + result);
            return;
        }

        byte[] retBuffer = (byte[])(EventData.Second(_Obj));

        // The bought template id is taken from the echoed request, not from the response.
        byte[] retbuffer_request = (byte[])(EventData.Third(_Obj));
        Cmd.TemplateIdx_Request ret_reqdata = SerializerFunc.Deserialize<Cmd.TemplateIdx_Request>(retbuffer_request);

        Cmd.ItemList_Response retData = SerializerFunc.Deserialize<Cmd.ItemList_Response>(retBuffer);

        // The items are broadcast before the slot check, so they are added even if no slot was
        // recorded.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Add_With_Srv, retData);

        if (m_currentMysteryStoreItemSlot == null)
        {
            return;
        }
        // This deducts the price stored in the slot by SetStoreItem, which is the discounted
        // price.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_guildShopListConfig.CurrencyType, m_currentMysteryStoreItemSlot.m_iPrice);

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012), null, null);

        // The purchase is also recorded in the cached shop data.
        Cmd.AshopItem item = new Cmd.AshopItem();
        item.shoptid = ret_reqdata.templateidx;
        Singleton<DataCenter>.Ins.m_AshopData.list.Add(item);

        // The slot is set again with its own price and config so it redraws after the purchase,
        // and the index passed is 0.
        m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_guildShopListConfig, 0);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Currency_Update);
    }

    void OnAutoRefreshMShop(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)                     //返回失败
        {
            Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + result);
            return;
        }

        byte[] retBuffer = (byte[])(EventData.Second(_Obj));
        Cmd.AshopData resData = SerializerFunc.Deserialize<Cmd.AshopData>(retBuffer);
        Singleton<DataCenter>.Ins.m_AshopData = resData;

        // This clears hasRefresh so that UpdateRefreshCdTime can trigger again.
        hasRefresh = false;
        RefreshStoreItemList();
    }

    void OnManualRefreshMShop(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)                     //返回失败
        {
            Debug.LogError("on CP_MANUALUP_ARENASHOP_Handler server return error: " + result);
            return;
        }

        byte[] retBuffer = (byte[])(EventData.Second(_Obj));
        Cmd.AshopData resData = SerializerFunc.Deserialize<Cmd.AshopData>(retBuffer);
        Singleton<DataCenter>.Ins.m_AshopData = resData;
        // It deducts costToken, the price worked out before this refresh, from the same item id
        // that OnRefreshBtnClick checks. Raising the count afterwards lets refreshCostValue show
        // the next price.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120603006, costToken);
        currentRefreshTimes += 1;

        RefreshStoreItemList();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Guild_Currency_Update);
    }

    void refreshHonours()
    {
        HonoursLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120603006, 0).ToString();
    }

    void RefreshStoreItemList()
    {
        refreshCostValue();

        UpdateAllItems();
    }

    void UpdateAllItems()
    {
        GameObject targetItem = null;
        UnityUtility.ResetScrollListView(StoreItemNode, targetItem);
        if (m_DraggablePanel != null)
        {                
            // The row count is rounded up, so 10 ids in 4 columns make 3 rows.
            m_DraggablePanel.ItemMaxCount = (int)Mathf.Ceil((float)shopIdList.Count / (float)c_ItemColumns);
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // The data index is a row number, so row 2 covers items 8 to 11, which map to children
        // ItemColumn1 to ItemColumn4.
        int iFirstItemIndex = iDataIndex * c_ItemColumns;

        for (int i = iFirstItemIndex; i < iFirstItemIndex + c_ItemColumns; i++)
        {
            GameObject item = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + i - iFirstItemIndex)).gameObject;
            if (i < shopIdList.Count)
            {
                item.SetActive(true);

                // The return leaves the rest of this row's columns as they were.
                if (!Singleton<ConfigMG>.Ins.m_UnionShopTable.GetConfig().ContainsKey(shopIdList[i]))
                {
                    DebugEx.Error("配置错误，请检查配置 HonourShopListTable Key" + shopIdList[i]);
                    return;
                }

                UnionShopConfig mShopConfig = Singleton<ConfigMG>.Ins.m_UnionShopTable.GetConfigByKey(shopIdList[i]);
                // Items at or beyond currentTotalShopNums are still shown, but as unopened slots.
                if (i < currentTotalShopNums)
                {
                    SetStoreItem(item, mShopConfig, i);
                }
                else
                {
                    SetStoreItem(item, mShopConfig, i, false);
                }
            }
            else
            {
                item.SetActive(false);
            }
        }
    }

    void SetStoreItem(GameObject child, UnionShopConfig it, int index, bool isOpen = true)
    {
        MysteryStoreItemSlot iSlot = child.GetComponentInChildren<MysteryStoreItemSlot>();

        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
        if (itemConfig == null)
        {
            return;
        }

        // The price is rounded down after the discount, so 150 × 0.8 gives 120 and 99 × 0.9 = 89.1
        // gives 89.
        int tempPrice = Mathf.FloorToInt(((float)it.Price) * currentShopDiscount);

        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", tempPrice.ToString());
        ItemConfig currencyItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);
        UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", currencyItemConfig.IconAtlas, currencyItemConfig.IconName, new Vector2(28, 28));

        UnityUtility.SetChildObjectValue(child, "ItemNum", it.ItemNum.ToString());

        if (iSlot != null)
        {
            // The slot keeps tempPrice for the later currency check and deduction, and the
            // delegate set below replaces any earlier one.
            iSlot.SetItemID(tempPrice, it, index);
            iSlot.SetUnOpenGridState(!isOpen);
            iSlot.m_OnBuyItemClickDele = OnBuyItemClick;
        }

        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", itemConfig.NameKey,
            UnityUtility.GetColorFromQuality(itemConfig.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", itemConfig.IconAtlas,
            itemConfig.IconName, Vector2.zero);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", itemConfig.Quality, true);
        LocalicationConfig lc = UnityUtility.GetBaseAttributeDesc(itemConfig.BasicAttribute);
        // The attribute label is changed only when no description exists.
        if (lc == null)
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }

        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
    }

    void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
        m_currentMysteryStoreItemSlot = slot;
        int tempPrice = m_currentMysteryStoreItemSlot.m_iPrice;

        // If the check returns false, nothing is sent. The request carries only the config ID, and
        // the chosen slot stays in m_currentMysteryStoreItemSlot for the reply.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GUILD_ITEM, tempPrice, true, m_currentMysteryStoreItemSlot.m_guildShopListConfig.CurrencyType))
        {
            return;
        }

        Cmd.TemplateIdx_Request request = new Cmd.TemplateIdx_Request();
        request.templateidx = m_currentMysteryStoreItemSlot.m_guildShopListConfig.ID;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_GUILD_SHOPITEM, request);
    }

    void OnRefreshBtnClick(GameObject obj)
    {
        // The check uses the costToken from the last refreshCostValue call.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GUILD_ITEM, costToken, true, 120603006))
        {
            return;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_GUILD_SHOP, null);
    }

    void OncloseBtnClick(GameObject obj)
    {
        Destroy(gameObject);
    }

    void OnDonateBtnClick(GameObject obj)
    {
        GameObject UIDonate = UiFactory.Ins.ShowModalUI(UiPrefabName.GuildDonatePanel, false);
        UIDonate.GetComponent<GuildDonatePanelLogic>().setData(EUnionStaffType.GuildStore);
    }

    void UpdateRefreshCdTime()
    {
        // Once autoupts plus CdTime seconds is reached, a refresh request is sent once and
        // hasRefresh blocks repeats. Before that, the label shows the time left with days folded
        // into hours, so 1 day, 2 h, 3 min and 4 s shows as 26, 3 and 4.
        if (Singleton<DataCenter>.Ins.m_AshopData == null)
        {
            return;
        }
        if (hasRefresh)
        {
            return;
        }

        if (DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && !hasRefresh)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_GUILD_SHOP, null);
            hasRefresh = true;
        }
        else
        {
            TimeSpan time = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - DateTime.Now;

            // When the time left is at least CdTime, the hours and minutes come from CdTime itself
            // and only the seconds come from the time left.
            if (time >= TimeSpan.FromSeconds(CdTime))
            {
                if (TimeCdLaber != null)
                {
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"),
                        (TimeSpan.FromSeconds(CdTime).Days * 24 + TimeSpan.FromSeconds(CdTime).Hours).ToString(),
                        TimeSpan.FromSeconds(CdTime).Minutes.ToString(), time.Seconds.ToString());
                }
            }
            else
            {
                if (time < TimeSpan.Zero)
                {
                    if (TimeCdLaber != null)
                    {
                        TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
                    }
                    return;
                }

                if (TimeCdLaber != null)
                {
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"),
                        (time.Days * 24 + time.Hours).ToString(),
                        time.Minutes.ToString(), time.Seconds.ToString());
                }
            }
        }
    }

    void RefreshStoreInfoNode(int pid = 0)
    {
        int currentLv = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shoplv;
        int currentExp = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shopexp;

        UnionMainTable t = Singleton<ConfigMG>.Ins.m_UnionMainTable;

        int targetExp = t.GetConfigByKey(currentLv + 380001000).UnionExp;

        
        // The list, discount and grid are rebuilt only when the level rises above the value saved
        // at the end of the last call.
        if (currentLv > preGuildShopLv)
        {
            setAvailableShopId();
            setShopDiscount();
            UpdateAllItems();
        }
        

        StoreLvLabel.text = string.Format(Localization.instance.Get("Guild_Shop_105"), currentLv);
        // A UnionExp of -1 shows fixed text instead of current and target exp.
        if (targetExp == -1)
        {
            StoreExpLabel.text = Localization.instance.Get("Guild_102");
        }
        else
        {
            StoreExpLabel.text = string.Format(Localization.instance.Get("Guild_Shop_106"), currentExp,
                targetExp);
        }

        UnityUtility.SetChildObjectValue(DonateBtn, "Label", Localization.instance.Get("Guild_Shop_107"));

        preGuildShopLv = currentLv;
    }
}
