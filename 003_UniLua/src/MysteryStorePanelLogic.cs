/*
 * Runs the mystery shop panel. Start localizes the labels, registers four server response
 * handlers, builds three reusable row objects in a draggable list, requests shop data, and reads
 * the refresh cooldown and token cost from settings. Each load or refresh response replaces
 * DataCenter's shop data and rebuilds the list of items in the current category; the draggable
 * list then calls ScrollItemDataChange for each visible row, filling four columns through
 * SetStoreItem. A buy click travels from a slot's delegate to OnBuyItemClick, which checks
 * currency and sends the request; the response deducts the price and marks that slot bought.
 * Update polls the auto-refresh timer every frame, and OnDestroy removes the handlers that Start
 * added.
 */
using UnityEngine;
using Cmd;
using Net;
using System.Collections.Generic;
using ProtoBuf;
using System.Linq;
using System;

/// <summary>
/// Values from 101 upward are compared with MysteryShopConfig.ShowType. Each following member
/// counts on from there, so DrawingEquipment is 102 and OtherProps is 105.
/// </summary>
public enum Categories
{
    None,
    HeroDebris = 101,
    DrawingEquipment,
    AdvancedMaterials,
    GoldenGem,
    OtherProps,
}

public class MysteryStorePanelLogic : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject RefreshBtn;
    public UILabel RefreshLabel;

    public GameObject StoreItemNode;

    public UILabel CostLaber;
    public UILabel TimeCdLaber;

    public UICheckbox HeroDebrisBtn;
    public UICheckbox DrawingEquipmentBtn;
    public UICheckbox AdvancedMaterialsBtn;
    public UICheckbox GoldenGemBtn;
    public UICheckbox OtherPropsBtn;

    public UILabel TitleLabel;

    private GameObject m_StoreItemPrefab;
    private UIDraggablePanelEx m_DraggablePanel;

    /// <summary>
    /// The slot whose buy button was pressed last; the buy response applies to this slot.
    /// </summary>
    private MysteryStoreItemSlot m_currentMysteryStoreItemSlot;

    /// <summary>
    /// Items from the shared shop data whose ShowType matches m_currentCategories, rebuilt on every
    /// refresh.
    /// </summary>
    private List<Cmd.MshopItem> currentCategoriesList;

    private int costToken;
    private int CdTime;
    /// <summary>
    /// Stops Update from sending the auto-refresh request again every frame while a response is
    /// pending; OnAutoRefreshMShop clears it.
    /// </summary>
    private bool hasRefresh;
    /// <summary>
    /// Number of item columns per row object; row counts and data offsets are both based on it.
    /// </summary>
    private int c_ItemColumns = 4;

    private Categories m_currentCategories = Categories.HeroDebris;
    void Start()
    {
        RefreshLabel.text = Localization.instance.Get("prefabs_104_01");
        HeroDebrisBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_001");
        DrawingEquipmentBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_002");
        AdvancedMaterialsBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_003");
        GoldenGemBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_004");
        OtherPropsBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_005");

        TitleLabel.text = Localization.instance.Get("prefabs_66_10");

        UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
        UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;

        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_MSHOP, OnLoadMShopSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_BUY_MSHOPITEM, OnBuyMShopItemSuccess);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_AUTOUP_MSHOP, OnAutoRefreshMShop);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_MANUALUP_MSHOP, OnManualRefreshMShop);

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MysteryStore/MysteryStoreItemArea");

        // Three row objects are reused as the list scrolls. The same data callback is registered
        // again on each pass of the loop.
        for (int i = 0; i < 3; i++)
        {
            GameObject storeItem = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab);
            m_DraggablePanel.AddChildGameObject(storeItem);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        // The reply arrives in OnLoadMShopSrvResponse, which fills the list.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_MSHOP, null);

        // A length in seconds, added to the server's autoupts timestamp to get the next automatic
        // refresh.
        CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
        costToken = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshToken").Value;

        CostLaber.text = string.Format(Localization.instance.Get("MysteryShop_002"), costToken.ToString());

        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.MysteryStore, EventHandleType.Immediately);
    }

    /// <summary>
    /// Must remove the same four handlers Start added, so the event system holds no callbacks into
    /// a destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_MSHOP, OnLoadMShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_BUY_MSHOPITEM, OnBuyMShopItemSuccess);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_AUTOUP_MSHOP, OnAutoRefreshMShop);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_MANUALUP_MSHOP, OnManualRefreshMShop);

        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.MysteryStore);
    }

    /// <summary>
    /// The event data holds a result code first and a protobuf payload second. A nonzero code is
    /// logged, and the shared data and list stay unchanged.
    /// </summary>
    void OnLoadMShopSrvResponse(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_LOAD_MSHOP_Handler server return error: " + result);
            return;
        }

        byte[] retPBBuf = (byte[])EventData.Second(_Obj);

        Cmd.MshopData mshopData = ProtoBuf.SerializerFunc.Deserialize<Cmd.MshopData>(retPBBuf);
        Singleton<DataCenter>.Ins.m_MshopData = mshopData;
        RefreshStoreItemList();
    }

    /// <summary>
    /// The bought items are broadcast first, before the null check on the current slot, so they are
    /// added even when no slot is tracked. The slot's price is then deducted in the slot config's
    /// currency, a notice pops up, and isbuy is set to 2. Calling SetItemID again makes the slot
    /// show the bought marker.
    /// </summary>
    void OnBuyMShopItemSuccess(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_BUY_MSHOPITEM_Handler server return error: " + result);
            return;
        }

        byte[] retPBBuf = (byte[])EventData.Second(_Obj);

        Cmd.ItemList_Response itemInfo = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(retPBBuf);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Add_With_Srv, itemInfo);
        if (m_currentMysteryStoreItemSlot == null) return;
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_MysteryShopListConfig.CurrencyType, m_currentMysteryStoreItemSlot.m_iPrice);

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012));


        m_currentMysteryStoreItemSlot.m_Item.isbuy = 2;
        m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_Item, m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_MysteryShopListConfig);
    }

    /// <summary>
    /// Clearing hasRefresh lets the timer trigger the next automatic refresh once the new autoupts
    /// plus CdTime has passed.
    /// </summary>
    void OnAutoRefreshMShop(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + result);
            return;
        }

        byte[] retPBBuf = (byte[])EventData.Second(_Obj);

        Cmd.MshopData mshopData = ProtoBuf.SerializerFunc.Deserialize<Cmd.MshopData>(retPBBuf);
        Singleton<DataCenter>.Ins.m_MshopData = mshopData;
        hasRefresh = false;
        RefreshStoreItemList();
    }

    /// <summary>
    /// A manual refresh broadcasts -costToken so token displays drop by the refresh cost without
    /// another server request.
    /// </summary>
    void OnManualRefreshMShop(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_MANUALUP_MSHOP_Handler server return error: " + result);
            return;
        }

        byte[] retPBBuf = (byte[])EventData.Second(_Obj);

        Cmd.MshopData mshopData = ProtoBuf.SerializerFunc.Deserialize<Cmd.MshopData>(retPBBuf);
        Singleton<DataCenter>.Ins.m_MshopData = mshopData;

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -costToken);
        RefreshStoreItemList();
    }

    /// <summary>
    /// Does nothing until shop data has arrived, so a category switch before the first load leaves
    /// the list empty.
    /// </summary>
    private void RefreshStoreItemList()
    {
        if (Singleton<DataCenter>.Ins.m_MshopData == null) return;
        currentCategoriesList = currentCategoriesMshopData();
        UpdateAllItems();
    }

    void UpdateAllItems()
    {
        GameObject movepng = null;
        UnityUtility.ResetScrollListView(StoreItemNode, movepng);
        if (m_DraggablePanel != null)
        {
            // The row count rounds up. For example, 9 items give (9 + 3) / 4 = 3 rows, 8 items
            // give 2, and 0 items give 0.
            m_DraggablePanel.ItemMaxCount = (currentCategoriesList.Count + c_ItemColumns - 1) / c_ItemColumns;
            m_DraggablePanel.UpdateAllItems(true);
        }

    }

    //物品滑动操作
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        int iDataBegin = iDataIndex * c_ItemColumns;
        //从一排的头列，遍历到尾列
        for (int i = iDataBegin; i < iDataBegin + c_ItemColumns; i++)
        {
            //找到当前排的，当前第i列物品
            GameObject obj = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + i - iDataBegin).ToString()).gameObject;

            if (i < currentCategoriesList.Count)
            {
                obj.SetActive(true);

                // The shop config key keeps the last seven digits of itemtid and adds 520000000.
                // For example, 123456789 gives 3456789 + 520000000 = 523456789.
                int shopconfigID = (currentCategoriesList[i].itemtid % 10000000 + 520000000);
                if (!Singleton<ConfigMG>.Ins.m_MysteryShopListTable.GetConfig().ContainsKey(shopconfigID))
                {
                    DebugEx.Error("配置错误，请检查配置 MysteryShopListTable Key" + shopconfigID);
                    // Returning here leaves this row's remaining columns as they were instead of
                    // updating or hiding them.
                    return;
                }
                MysteryShopListConfig it = Singleton<ConfigMG>.Ins.m_MysteryShopListTable.GetConfigByKey(shopconfigID);

                SetStoreItem(obj, it, currentCategoriesList[i]);
            }
            else
            {
                obj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills one column. Unit Price times num becomes the shown total and the slot's m_iPrice; for
    /// example, a price of 50 with num 3 gives 150. The currency icon comes from the item config of
    /// CurrencyType.
    /// </summary>
    void SetStoreItem(GameObject child, MysteryShopListConfig it, Cmd.MshopItem item)
    {
        var msis = child.GetComponentInChildren<MysteryStoreItemSlot>();

        ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
        // With no item config, the column is left as it was, including its slot and its buy
        // handler.
        if (itemconfig == null)
        {
            return;
        }

        int allPrice = it.Price * item.num;
        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
        //设置价格
        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", allPrice.ToString());

        ItemConfig currencyItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);

        //设置货币类型
        UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", currencyItemConfig.IconAtlas, currencyItemConfig.IconName, new Vector2(28, 28));

        // 设置购买的数量
        UnityUtility.SetChildObjectValue(child, "ItemNum", item.num.ToString());

        if (msis != null)
        {
            msis.SetItemID(item, allPrice, it);
            // The handler is assigned on every fill, so reused slots always report to this panel.
            msis.m_OnBuyItemClickDele = OnBuyItemClick;
        }

        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", itemconfig.NameKey, UnityUtility.GetColorFromQuality(itemconfig.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", itemconfig.IconAtlas, itemconfig.IconName);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", itemconfig.Quality, true);
        LocalicationConfig localicationConfig = UnityUtility.GetBaseAttributeDesc(itemconfig.BasicAttribute);
        // ItemAttrib is only blanked when there is no description; otherwise that label is not
        // changed here.
        if (localicationConfig == null)
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }

        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
    }

    /// <summary>
    /// Rebuilds the shop config key from m_ItemID with the same formula as ScrollItemDataChange,
    /// then checks the player has m_iPrice of that config's currency. The check can pop a message
    /// box and stop here; otherwise the item's shoptid is sent and the slot is finished in
    /// OnBuyMShopItemSuccess.
    /// </summary>
    void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
        m_currentMysteryStoreItemSlot = slot;
        int val = m_currentMysteryStoreItemSlot.m_iPrice;
        int ID = (m_currentMysteryStoreItemSlot.m_ItemID % 10000000 + 520000000);
        MysteryShopListConfig it = Singleton<ConfigMG>.Ins.m_MysteryShopListTable.GetConfigByKey(ID);
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, val, true, it.CurrencyType)) return;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_MSHOPITEM, m_currentMysteryStoreItemSlot.m_Item.shoptid);

    }

    void OnRefreshBtnClick(GameObject obj)
    {
        // The cost token check may pop a box and cancel; on success the reply goes to
        // OnManualRefreshMShop.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, costToken)) return;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_MSHOP, null);
    }

    void OncloseBtnClick(GameObject obj)
    {
        // Destroying the panel triggers OnDestroy, which unregisters the handlers.
        Destroy(gameObject);
    }

    /// <summary>
    /// The next automatic refresh is at autoupts + CdTime. Once that time is reached, the label
    /// shows zeros and one request is sent, guarded by hasRefresh. Otherwise the remaining time is
    /// shown as hours (days × 24 + hours), minutes and seconds; for example, 3725 seconds shows 1,
    /// 2 and 5.
    /// </summary>
    void UpdateRefreshCdTime()
    {
        if (Singleton<DataCenter>.Ins.m_MshopData == null) return;

        if (hasRefresh) return;

        if (System.DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && !hasRefresh)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_AUTOUP_MSHOP, null);
            hasRefresh = true;

            return;
        }

        TimeSpan beginToNow = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - System.DateTime.Now;
        // This branch runs when the remaining time is at least the full CdTime; hours and minutes
        // then come from CdTime and only seconds from the remaining time.
        if (beginToNow >= System.TimeSpan.FromSeconds(CdTime))
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (TimeSpan.FromSeconds(CdTime).Days * 24) + TimeSpan.FromSeconds(CdTime).Hours.ToString(), TimeSpan.FromSeconds(CdTime).Minutes.ToString(), beginToNow.Seconds.ToString());
            }
        }
        else if (beginToNow < System.TimeSpan.Zero)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }
        }
        else
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), ((beginToNow.Days * 24) + beginToNow.Hours).ToString(), beginToNow.Minutes.ToString(), beginToNow.Seconds.ToString());
            }
        }
    }

    /// <summary>
    /// Polled every frame so the countdown label and the automatic refresh trigger stay current.
    /// </summary>
    void Update()
    {
        UpdateRefreshCdTime();
    }

    /// <summary>
    /// Returns a new list on each call. It assumes m_MshopData is not null, which
    /// RefreshStoreItemList checks first, and that every shoptid has a MysteryShopConfig.
    /// </summary>
    private List<Cmd.MshopItem> currentCategoriesMshopData()
    {
        List<Cmd.MshopItem> _currentCategories = new List<MshopItem>();

        foreach (Cmd.MshopItem item in Singleton<DataCenter>.Ins.m_MshopData.list)
        {
            MysteryShopConfig mystery = Singleton<ConfigMG>.Ins.m_MysteryShopTable.GetConfigByKey(item.shoptid);
            if (mystery.ShowType == (int)m_currentCategories)
            {
                _currentCategories.Add(item);
            }
        }

        return _currentCategories;
    }

    /// <summary>
    /// An unchecked event (false) is ignored. This handler alone returns early when its category is
    /// already current; the others refresh again even if unchanged.
    /// </summary>
    private void onHeroDebrisActive(bool isActive)
    {
        if (isActive == true)
        {
            if (m_currentCategories == Categories.HeroDebris) return;
            m_currentCategories = Categories.HeroDebris;
            RefreshStoreItemList();
        }
    }

    private void onDrawingEquipmentActive(bool isActive)
    {
        if (isActive == true)
        {
            m_currentCategories = Categories.DrawingEquipment;
            RefreshStoreItemList();
        }
    }

    private void onAdvancedMaterialsActive(bool isActive)
    {
        if (isActive == true)
        {
            m_currentCategories = Categories.AdvancedMaterials;
            RefreshStoreItemList();
        }
    }

    private void onGoldenGemActive(bool isActive)
    {
        if (isActive == true)
        {
            m_currentCategories = Categories.GoldenGem;
            RefreshStoreItemList();
        }
    }

    private void onOtherPropsActive(bool isActive)
    {
        if (isActive == true)
        {
            m_currentCategories = Categories.OtherProps;
            RefreshStoreItemList();
        }
    }

    /// <summary>
    /// Clears all five checkboxes, then checks the one for mode. None falls through to the
    /// HeroDebris checkbox.
    /// </summary>
    public void setStoreMode(Categories mode)
    {
        HeroDebrisBtn.isChecked = false;
        DrawingEquipmentBtn.isChecked = false;
        AdvancedMaterialsBtn.isChecked = false;
        GoldenGemBtn.isChecked = false;
        OtherPropsBtn.isChecked = false;
        switch (mode)
        {
            case Categories.None:
            case Categories.HeroDebris:
                HeroDebrisBtn.isChecked = true;
                break;
            case Categories.DrawingEquipment:
                DrawingEquipmentBtn.isChecked = true;
                break;
            case Categories.AdvancedMaterials:
                AdvancedMaterialsBtn.isChecked = true;
                break;
            case Categories.GoldenGem:
                GoldenGemBtn.isChecked = true;
                break;
            case Categories.OtherProps:
                OtherPropsBtn.isChecked = true;
                break;
        }
    }
}
