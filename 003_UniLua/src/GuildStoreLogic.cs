/*
 * Runs the guild shop panel. Items from the union shop item config are laid out three per row in a
 * scroll panel that reuses its rows. Stock and shop level come from the server's
 * GuildShop_Response, and prices are paid in guild contribution. Start builds the rows, asks the
 * main server for shop data and draws once with defaults (level 1, zero stock) until
 * OnReciveGuildShopData stores the reply and redraws. BuyItem checks the throttle and the player's
 * contribution before sending a purchase, and OnReciveBuyItemData or BuyItemFailed then adjust the
 * cached stock.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GuildStoreLogic : MonoBehaviour
{
    public GameObject BackBtn;
    private GameObject m_UpgradeButton;
    private GameObject m_TileNode;
    private GameObject m_StoreItemNode;
    private GameObject m_StoreItemPrefab;
    /// <summary>
    /// The row currently highlighted by SelectItemObject.
    /// </summary>
    private GameObject m_SelectItem;
    private const int c_ItemColumns = 3;
    private UIDraggablePanelEx m_DraggablePanel;
    /// <summary>
    /// Cost of the pending purchase, price times count; reset to 0 when a purchase reply arrives.
    /// </summary>
    private int m_iBuySpeedMoney;
    /// <summary>
    /// Remembered so the reply handlers know which item to reduce, and by how much.
    /// </summary>
    private int m_iBuyItemID;
    private int m_iBuyItemCount;
    private float m_LastBuyItemTime;
    /// <summary>
    /// 0 means the maximum level has not been computed yet.
    /// </summary>
    private int m_iShopMaxLevel = 0;
    /// <summary>
    /// Null until the first shop data reply arrives; the getters fall back to level 1 and zero
    /// stock while it is null.
    /// </summary>
    private Cmd.GuildShop_Response m_ShopRespon;
    private List<int> m_ItemConfigIDs = new List<int>();

    public static GuildStoreLogic s_Instance;

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    int GetShopLevel()
    {
        if (m_ShopRespon != null)
        {
            // Keeps the server level within 1..max: with a max of 5, a reported 0 shows as 1 and 7
            // shows as 5.
            return Mathf.Clamp(m_ShopRespon.guildshoplv, 1, GetShopMaxLevel());
        }
        else
        {
            return 1;
        }
    }

    void Start()
    {
        BackBtn = transform.Find("BackButton").gameObject;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        UnityUtility.FindChildTraversing(gameObject.transform, "StoreItemNode", ref m_StoreItemNode);

        m_TileNode = transform.Find("TileNode").gameObject;

        m_UpgradeButton = m_TileNode.transform.Find("Button").gameObject;
        UIEventListener.Get(m_UpgradeButton).onClick = OnUpgradeBtnClicked;

        UpdateUpGradeButton();

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/StoreItemArea");
        // Builds c_ItemColumns (3) row objects, which the panel reuses for every row through
        // ScrollItemDataChange.
        for (int i = 0; i < c_ItemColumns ; ++i)
        {
            GameObject gItem = NGUITools.AddChild(m_StoreItemNode, m_StoreItemPrefab);
            m_DraggablePanel.AddChildGameObject(gItem);
        }
        m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);

        m_LastBuyItemTime = Time.time;

        // The reply is handled later by OnReciveGuildShopData; the calls below draw the panel with
        // defaults in the meantime.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_GUILDSHOPDATA, null);

        UpdateTileNodeLabel();
        UpdateUpGradeButton();
        FillStoreItem();
        UpdateAllItems();
    }

    public UnionShopExpConfig GetUnionShopConfigFromLevel(int iLevel)
    {
        UnionShopExpTable UnionShopExpTable = Singleton<ConfigMG>.Ins.m_UnionShopExpTable;

        // Linear scan that returns the first row whose level matches, or null when no row has that
        // level.
        foreach (KeyValuePair<int, UnionShopExpConfig> item in UnionShopExpTable.GetConfig())
        {
            if (item.Value.UnionShopLevel == iLevel)
            {
                return item.Value;
            }
        }
        return null;
    }

    int GetShopMaxLevel()
    {
        // If the table has no rows, the cache stays 0 and the scan runs again on every call.
        if (m_iShopMaxLevel == 0)
        {
            UnionShopExpTable UnionShopExpTable = Singleton<ConfigMG>.Ins.m_UnionShopExpTable;

            foreach (KeyValuePair<int, UnionShopExpConfig> item in UnionShopExpTable.GetConfig())
            {
                m_iShopMaxLevel = Mathf.Max(m_iShopMaxLevel, item.Value.UnionShopLevel);
            }
        }
        return m_iShopMaxLevel;
    }

    void UpdateUpGradeButton()
    {
        UIButton btn = m_UpgradeButton.GetComponentInChildren<UIButton>();
        // Can only switch the button off: once it is disabled, this method never enables it again.
        if(btn.isEnabled)
        {
            // For example, at level 3 of 5 the button stays enabled; at level 5 it is disabled.
            btn.isEnabled = GetShopLevel() < GetShopMaxLevel();
        }

		Transform sprite = m_UpgradeButton.transform.Find("Background");
		if (sprite != null)
		{
            UISprite s = sprite.GetComponent<UISprite>();
            s.color = (btn.isEnabled == true) ? Color.white : Color.gray;
		}
    }

    void UpdateTileNodeLabel()
    {
        // Contribution is read from DataCenter, so this label changes only when that value has
        // been updated before this runs.
        UnityUtility.SetChildObjectValue(m_TileNode, "ContributionLabel", "你当前剩余贡献度：" + Singleton<DataCenter>.Ins.m_GuildData.guildContribution());
        UnityUtility.SetChildObjectValue(m_TileNode, "LevelLabel",  "商店等级：" + GetShopLevel());
    }


    void FillStoreItem()
    {
        // Cleared first so repeated calls don't add IDs twice; the order follows the dictionary
        // enumeration.
        m_ItemConfigIDs.Clear();

        Dictionary<int, UnionShopItemConfig> ItemTable = Singleton<ConfigMG>.Ins.m_UnionShopItemTable.GetConfig();

        foreach (KeyValuePair<int, UnionShopItemConfig> item in ItemTable)
        {
            m_ItemConfigIDs.Add(item.Value.ID);
        }        
    }

    public void BuyItemFailed(int iErrorCode)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000073), null, null);
        // Sets the item's cached stock to zero: with 4 left, subtracting 4 leaves 0, which
        // disables its buy button on redraw.
        int iCount = GetShopItemCount(m_iBuyItemID);
        ChangeShopItemCount(m_iBuyItemID, -iCount);
        UpdateAllItems();
    }


    public void OnReciveBuyItemData(Cmd.ItemList_Response reponse_data)
    {
        // Takes the bought amount off the cached stock, so 5 in stock with 2 bought leaves 3.
        ChangeShopItemCount(m_iBuyItemID, -m_iBuyItemCount);
        if (GetShopItemCount(m_iBuyItemID) == 0)
        {
            UpdateAllItems();
        }

        m_iBuySpeedMoney = 0;
        foreach (Cmd.ItemData_Response data in reponse_data.list)
        {
            // Each received item is passed on as an Items_Load_One_With_Srv notification.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, data);
        }
        UpdateTileNodeLabel();
    }
    //请求购买道具
    public void BuyItem(int id, int iCount, int iPrice)
    {
        // Rejects calls within half a second of the last accepted one. The timestamp is set before
        // the contribution check, so a refused purchase also starts the wait.
        if (m_LastBuyItemTime >= Time.time)
        {
            return;
        }
        m_iBuyItemID = id;
        m_iBuyItemCount = iCount;
        m_LastBuyItemTime = Time.time + 0.5f;
        bool bBuySuccess = false;
        // For example, price 30 and count 3 cost 90, which must not exceed the player's current
        // contribution.
        m_iBuySpeedMoney = iPrice * iCount;
        
        //查看是否足够
        if (m_iBuySpeedMoney <= Singleton<DataCenter>.Ins.m_GuildData.guildContribution())
        {
            bBuySuccess = true;
        }

        if (bBuySuccess)
        {
            Cmd.GuildShopData req = new Cmd.GuildShopData();
            req.templateidx = id;
            req.num = iCount;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_BUY_GUILDSHOPITEM, req);
        }
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000072), null, null);
        }
    }

    void UpdateAllItems()
    {
        UnityUtility.ResetScrollListView(m_StoreItemNode, m_StoreItemNode);

        if (m_DraggablePanel != null)
        {
            // The row count is the item count divided by three, rounded up: 7 items give (7 + 2) /
            // 3 = 3 rows.
            m_DraggablePanel.ItemMaxCount = (m_ItemConfigIDs.Count + c_ItemColumns - 1) / c_ItemColumns;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Row iDataIndex covers items iDataIndex*3 through iDataIndex*3+2. With 7 items, row 2
        // shows item 6 in ItemColumn1 and hides columns 2 and 3.
        int iBegin = iDataIndex * c_ItemColumns;

        for (int i = iBegin; i < iBegin + c_ItemColumns; ++i)
        {
            GameObject Child = go.transform.FindChild("ItemColumn" + (1 + i - iBegin).ToString()).gameObject;
            if (i < m_ItemConfigIDs.Count)
            {
                Child.SetActive(true);
                UnionShopItemConfig ConfigData = Singleton<ConfigMG>.Ins.m_UnionShopItemTable.GetConfigByKey(m_ItemConfigIDs[i]);
                SetStoreItem(Child, ConfigData);
            }
            else
            {
                Child.SetActive(false);
            }
        }
    }

    void SetStoreItem(GameObject child, UnionShopItemConfig it)
    {
        StoreItemSolt Item = child.GetComponentInChildren<StoreItemSolt>();

        ItemConfig cfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ShopItemID);
        if (cfg == null)
        {
            return;
        }

        int iNeedContribution = it.NeedContribution;

        GameObject contributionCtn = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(contributionCtn, "PriceCount", "贡献度：" + iNeedContribution.ToString());
        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", cfg.NameKey, UnityUtility.GetColorFromQuality(cfg.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", cfg.IconAtlas, cfg.IconName, Vector2.zero);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", cfg.Quality);

        // Stock is keyed by the shop item config ID and matched against templateidx in the server
        // list.
        int iItemCount = GetShopItemCount(it.ID);
        UnityUtility.SetChildObjectValue(child, "ItemAttrib", "数量： " + iItemCount.ToString());
        int iLvl = GetShopLevel();
        GameObject btnobj = child.transform.Find("Button").gameObject;
        UIButton btn = btnobj.GetComponent<UIButton>();
        // Items above the current shop level show an unlock label in place of the buy button. An
        // unlocked item can be bought only while its stock is above zero.
        if (it.UnlockLevel > iLvl)
        {
            UnityUtility.SetChildObjectVisible(child, "Button", false);
            UnityUtility.SetChildObjectVisible(child, "UnlockLabel", true);
            UnityUtility.SetChildObjectValue(child, "UnlockLabel", "公会商店" + it.UnlockLevel.ToString() + "级解锁");
        }
        else
        {
            btn.isEnabled = iItemCount > 0;
            UnityUtility.SetChildObjectVisible(child, "Button", true);
            UnityUtility.SetChildObjectVisible(child, "UnlockLabel", false);
        }
        if (Item != null)
        {
            // The slot receives the shop item ID, the item config ID and the contribution price.
            Item.SetItemID(it.ID, cfg.ID, iNeedContribution);
        }

		Transform sprite = btnobj.transform.Find("Background");
		if (sprite != null)
		{
            UISprite s = sprite.GetComponent<UISprite>();
            s.color = (btn.isEnabled == true) ? Color.white : Color.gray;
		}

        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
    }

    public void OnReciveGuildShopData(Cmd.GuildShop_Response response, bool bUpgradeShop)
    {
        // Replacing the response discards every local stock change made since the previous reply.
        m_ShopRespon = response;

        if (bUpgradeShop)
        {
            // The upgrade button is checked again only for upgrade replies.
            UpdateUpGradeButton();
        }

        UpdateAllItems();
        UpdateTileNodeLabel();
    }

    private void ChangeShopItemCount(int id, int iSub)
    {
        // iSub is added, so callers pass a negative value to reduce stock, and every entry with a
        // matching templateidx changes. There is no null check here, so shop data must already
        // have arrived.
        for (int i = 0; i < m_ShopRespon.list.Count; i++)
        {
            if (m_ShopRespon.list[i].templateidx == id)
            {
                m_ShopRespon.list[i].num += iSub;
            }
        }

        UpdateAllItems();
    }

    public int GetShopItemCount(int id)
    {
        //数据没有到
        if (m_ShopRespon == null)
        {
            return 0;
        }

        // Returns the first matching entry's count; a result of 0 means either out of stock or not
        // listed.
        for (int i = 0; i < m_ShopRespon.list.Count; i++)
        {
            if (m_ShopRespon.list[i].templateidx == id)
            {
                return m_ShopRespon.list[i].num;
            }
        }

        return 0;
    }

    void SubShopItemCount(int id, int iSub)
    {
        // Does nothing before shop data arrives; otherwise it subtracts iSub from every matching
        // entry and redraws.
        if (m_ShopRespon == null)
        {
            return;
        }

        for (int i = 0; i < m_ShopRespon.list.Count; i++)
        {
            if (m_ShopRespon.list[i].templateidx == id)
            {
                m_ShopRespon.list[i].num -= iSub;
            }
        }

        UpdateAllItems();
    }

    public void SelectItemObject(GameObject go)
    {
        // Keeps at most one row highlighted; passing null only clears the current one.
        if (m_SelectItem != null)
        {
            UnityUtility.SetChildObjectVisible(m_SelectItem, "HighlightBackground", false);
        }
        m_SelectItem = go;
        if (m_SelectItem != null)
        {
            UnityUtility.SetChildObjectVisible(m_SelectItem, "HighlightBackground", true);
        }
    }

    void Update()
    {
    }

    void OnUpgradeBtnClicked(GameObject obj)
    {
        // Sends no payload: the protocol ID alone identifies the request.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_UPDATE_GUILDSHOP, null);
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }
}
