/*
 * Runs the expedition exchange shop. At start it lists every id in the expedition shop table,
 * builds three row objects of four columns in a draggable panel, registers server handlers and
 * requests shop data. The load reply sets the refresh count and the stored shop data, after which
 * the refresh cost is recomputed and rows are redrawn. A purchase goes from a slot's callback
 * through a resource check to a buy request, and the reply adds items, deducts the price locally
 * and records the purchase. A manual refresh checks the cost and sends a request; its reply
 * deducts the cost and raises the next one.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Cmd;
using ProtoBuf;
using Net;

public class YuanzhengStorePanelLogic : DataUpdatePanel
{
    public GameObject closeBtn;
    public GameObject RefreshBtn;
    public GameObject StoreItemNode;
    public UILabel CostLaber;
    public UILabel TimeCdLaber;
    public UILabel HonoursLaber;
    public UILabel RefreshBtnLabel;
    public UILabel TitleLabel;
    private GameObject m_StoreItemPrefab;
    private UIDraggablePanelEx m_DraggablePanel;
    private MysteryStoreItemSlot m_currentMysteryStoreItemSlot;
    /// <summary>
    /// Refreshes already made; set from the load reply and raised after each manual refresh reply,
    /// it drives the cost in refreshCostValue.
    /// </summary>
    private int currentRefreshTimes = 0;
    /// <summary>
    /// Cost curve read from settings by refreshShopSetting: start value, cap and increase per
    /// refresh.
    /// </summary>
    private int YuanzhengShopInitial = 0;
    private int YuanzhengShopPeak = 0;
    private int YuanzhengShopStep = 0;
    private int costToken = 0;   //商店的刷新代币
    bool hasRefresh = false;
    /// <summary>
    /// Shop config keys in the table's enumeration order; id i is drawn in row i / 4, column i % 4
    /// + 1.
    /// </summary>
    private List<int> shopIdList = new List<int>();
    /// <summary>
    /// Columns per row; rows count from 0 and columns are named ItemColumn1 to ItemColumn4.
    /// </summary>
    private int c_ItemColumns = 4;

    int CdTime = 0;
    void Start()
    {
        refreshShopSetting();
        LabelTextInit();
        // Cleared first so the list holds each table key once.
        shopIdList.Clear();
        foreach (var item in Singleton<ConfigMG>.Ins.m_ExpeditionShopTable.GetConfig().Keys)
        {
            shopIdList.Add(item);
        }
        UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
        UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;
        // Each handler registered here is removed in OnDestroy; the buy and manual refresh
        // handlers rely on state set by OnBuyItemClick and refreshCostValue.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, OnManualRefreshMShop);

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();

        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeStoreItemArea");

        // Creates c_ItemColumns - 1 = 3 row objects and gives the panel ScrollItemDataChange as
        // its row-filling callback.
        for (int i = 0; i < c_ItemColumns - 1; i++)
        {
            GameObject itemObj = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab);
            m_DraggablePanel.AddChildGameObject(itemObj);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENASHOP, null); //发送请求商店资料的消息

        CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
        TimeCdLaber.text = Localization.instance.Get("ExpeditionShop_001");

        // Drawn once now and registered as a data-update function so the label follows later
        // changes.
        refreshHonours();

        AddDataUpdateFunc(refreshHonours, gameObject);
    }

    void refreshShopSetting()
    {
        YuanzhengShopInitial = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionShopInitial").Value;
        YuanzhengShopPeak = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionShopPeak").Value;
        YuanzhengShopStep = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionShopStep").Value;
    }

    void refreshCostValue()
    {
        // Cost grows linearly and is capped, e.g. initial 10, step 5 and 3 refreshes give 25, cut
        // to 20 if the peak is 20.
        costToken = Mathf.Min(YuanzhengShopInitial + YuanzhengShopStep * currentRefreshTimes, YuanzhengShopPeak);
        CostLaber.text = string.Format(Localization.instance.Get("ExpeditionShop_002"), costToken.ToString());
    }

    void LabelTextInit()
    {
        RefreshBtnLabel.text = Localization.instance.Get("prefabs_20_01");
        TitleLabel.text = Localization.instance.Get("ItemJump_0120");
    }
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, OnManualRefreshMShop);

    }

    void OnLoadChanllengeShopSrvResponse(object _Obj)
    {
        // Replies carry an error code first and the payload second; any nonzero code is logged and
        // leaves the shop unchanged.
        ushort error_code = (ushort)EventData.First(_Obj);

        if (error_code != 0)
        {
            Debug.LogError("on CP_LOAD_ARENASHOP_Handler server return error: " + error_code);
            return;
        }

        byte[] data = (byte[])EventData.Second(_Obj);

        AshopData cmd = SerializerFunc.Deserialize<AshopData>(data);
        // The server's refresh count replaces the local one, so the cost computed next matches it.
        currentRefreshTimes = cmd.expedition_upcount;

        Singleton<DataCenter>.Ins.m_AshopData = cmd;
        RefreshStoreItemList();
    }

    void OnBuyArenaShopItemSuccess(object _Obj)
    {

        ushort error_code = (ushort)EventData.First(_Obj);

        if (error_code != 0)
        {
            Debug.LogError("on CP_BUY_ARENASHOPITEM server return error: " + error_code);
            return;
        }

        byte[] data = (byte[])EventData.Second(_Obj);
        // The third element holds the request bytes, from which the bought template id is read.
        byte[] bytes = (byte[])EventData.Third(_Obj);


        TemplateIdx_Request request = SerializerFunc.Deserialize<TemplateIdx_Request>(bytes);



        ItemList_Response cmd = SerializerFunc.Deserialize<ItemList_Response>(data);

        // Items are announced before the slot check, so they are added even when no slot is
        // selected.
        Singleton<NotificationMG>.Ins.Broadcast<ItemList_Response>(AllEvent.Items_Add_With_Srv, cmd);

        // Slot set by OnBuyItemClick; without it the local price deduction, alert and purchase
        // record below are skipped.
        if (m_currentMysteryStoreItemSlot == null)
            return;

        // Deducts the slot's price in the slot's own currency from local data, without waiting for
        // a new load.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig.CurrencyType, m_currentMysteryStoreItemSlot.m_iPrice);

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012));


        // Appends the bought template id to the stored shop data, then calls SetItemID again on
        // the slot with the same price and config.
        AshopItem item = new AshopItem();
        item.shoptid = request.templateidx;
        Singleton<DataCenter>.Ins.m_AshopData.list.Add(item);
        m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig);
        // The expedition panel listens for this and updates its item count label.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
    }


    void OnAutoRefreshMShop(object _Obj)
    {

        ushort error_code = (ushort)EventData.First(_Obj);

        if (error_code != 0)
        {
            Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + error_code);
            return;
        }

        byte[] data = (byte[])EventData.Second(_Obj);

        AshopData mData = SerializerFunc.Deserialize<AshopData>(data);

        Singleton<DataCenter>.Ins.m_AshopData = mData;

        hasRefresh = false;

        RefreshStoreItemList();


    }

    void OnManualRefreshMShop(object _Obj)
    {

        ushort error_code = (ushort)EventData.First(_Obj);

        if (error_code != 0)
        {
            Debug.LogError("on CP_MANUALUP_ARENASHOP_Handler server return error: " + error_code);
            return;
        }


        byte[] data = (byte[])EventData.Second(_Obj);

        AshopData mData = SerializerFunc.Deserialize<AshopData>(data);

        Singleton<DataCenter>.Ins.m_AshopData = mData;



        // costToken still holds the cost computed before this refresh; RefreshStoreItemList below
        // recomputes it with the raised count, e.g. with initial 10 and step 5 the first refresh
        // costs 10 and the next shows 15.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120603005, costToken);



        currentRefreshTimes++;

        RefreshStoreItemList();

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);


    }

    void refreshHonours()
    {
        // Shows the owned amount of config id 120603005, the id the refresh cost is checked
        // against and deducted from.
        HonoursLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120603005).ToString();
    }


    void RefreshStoreItemList()
    {
        refreshCostValue();
        UpdateAllItems();
    }

    void UpdateAllItems()
    {
        GameObject go = null;
        UnityUtility.ResetScrollListView(StoreItemNode, go);

        if (m_DraggablePanel != null)
        {
            // Rows needed are rounded up, e.g. 9 ids give (9 + 3) / 4 = 3 rows, and no ids give 0.
            m_DraggablePanel.ItemMaxCount = (shopIdList.Count + c_ItemColumns - 1) / c_ItemColumns;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // A data row covers four ids, e.g. row 2 with 9 ids covers 8 to 11: id 8 fills ItemColumn1
        // and columns 2 to 4 are hidden.
        int itemIndex = iDataIndex * c_ItemColumns;

        for (int index = itemIndex; index < itemIndex + c_ItemColumns; index++)
        {
            GameObject child = go.transform.FindChild("Offset").FindChild("ItemColumn" + (index + 1 - itemIndex).ToString()).gameObject;

            if (index < shopIdList.Count)
            {
                child.SetActive(true);
                int key = shopIdList[index];

                // A key missing from the table is logged and ends the call, leaving this row's
                // later columns as they were.
                if (!Singleton<ConfigMG>.Ins.m_ExpeditionShopTable.GetConfig().ContainsKey(key))
                {
                    DebugEx.Error("配置错误，请检查配置 HonourShopListTable Key" + key);
                    return;
                }

                ExpeditionShopConfig item = Singleton<ConfigMG>.Ins.m_ExpeditionShopTable.GetConfigByKey(key);
                SetStoreItem(child, item);
            }
            else
            {
                child.SetActive(false);
            }
        }
    }

    void SetStoreItem(GameObject child, ExpeditionShopConfig it)
    {
        MysteryStoreItemSlot itemSlot = child.GetComponentInChildren<MysteryStoreItemSlot>();
        ItemConfig item_config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);


        // Without an item config nothing in the column is updated, so it keeps what it showed
        // before.
        if (item_config == null)
            return;

        int price = it.Price;
        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", price.ToString());

        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);

        // The currency icon comes from the item config of the currency type, drawn at 28 by 28.
        UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", itemConfig.IconAtlas, itemConfig.IconName, new Vector2(28f, 28f));

        UnityUtility.SetChildObjectValue(child, "ItemNum", it.ItemNum.ToString());


        if (itemSlot != null)
        {
            itemSlot.SetItemID(price, it);
            // Hands the slot OnBuyItemClick as its buy callback.
            itemSlot.m_OnBuyItemClickDele = OnBuyItemClick;
        }


        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", item_config.NameKey, UnityUtility.GetColorFromQuality(item_config.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", item_config.IconAtlas, item_config.IconName);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", item_config.Quality);


        LocalicationConfig attribDesc = UnityUtility.GetBaseAttributeDesc(item_config.BasicAttribute);
        // The attribute text is blanked only when no description exists; otherwise it is not set
        // here.
        if (attribDesc == null)
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");

        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);

    }


    void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
        // Remembered for the buy reply, which deducts this slot's price and records the purchase.
        m_currentMysteryStoreItemSlot = slot;
        int price = m_currentMysteryStoreItemSlot.m_iPrice;

        // A failed resource check ends here, before any request is sent.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.YUANZHENG_ITEM, price, true, m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig.CurrencyType))
            return;

        TemplateIdx_Request cmd = new TemplateIdx_Request();
        // The buy handler reads this id back from the request bytes in the reply.
        cmd.templateidx = m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig.ID;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, cmd);
    }

    //点击刷新按钮
    void OnRefreshBtnClick(GameObject obj)
    {

        // Checks the current cost against config id 120603005; the cost itself is deducted only in
        // OnManualRefreshMShop.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.YUANZHENG_ITEM, costToken, true, 120603005))
            return;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, null);//申请手动刷新
    }



    void OncloseBtnClick(GameObject obj)
    {
        // Destroying the panel runs OnDestroy, which removes the protocol handlers.
        Destroy(gameObject);
    }

    //更新刷新时间
    void UpdateRefreshCdTime()
    {
        if (Singleton<DataCenter>.Ins.m_MshopData == null || hasRefresh)
            return;


        if (DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && !hasRefresh)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, null);//申请手动刷新

            hasRefresh = true;
            return;
        }

        TimeSpan dv = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - DateTime.Now;

        if (dv >= TimeSpan.FromSeconds(CdTime))
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (TimeSpan.FromSeconds(CdTime).Days * 24) + TimeSpan.FromSeconds(CdTime).Hours.ToString(), TimeSpan.FromSeconds(CdTime).Minutes.ToString(), dv.Seconds.ToString());
                return;
            }

        }
        else if (dv < TimeSpan.Zero)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }
            return;
        }


        if (TimeCdLaber != null)
        {
            TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (dv.Days * 24) + dv.Hours.ToString(), dv.Minutes.ToString(), dv.Seconds.ToString());
        }


    }

    void Update()
    {

    }

}
