/*
 * Keeps the bag in step with server item messages and answers count, lookup and removal queries on
 * it. InitData subscribes handlers to NotificationMG; load and add replies replace each item by
 * its itemidx, fit gear onto the owning hero and recompute that hero's attributes, then broadcast
 * the three currency update events. Currency amounts are never stored apart: GetCurrencyNum sums
 * bag stacks whose config id matches the type's entry in m_CurrencyConfigIds, and SetCurrencyNum
 * writes the first such stack. Items is read from DataCenter on every access, so any other holder
 * of that dictionary shares the same state.
 */
using System.Collections.Generic;
using Cmd;

/// <summary>
/// The player's bag, heroes and currencies. Currencies are bag items with their own config ids;
/// the bag is DataCenter's m_PlayerData.m_ItemDatas, filled from the server's item load.
/// </summary>
public class PlayDataControllerMG : IPlayDataController
{
    // Config ids of the currency items, indexed by ResourceType from GOLD on.
    private static readonly int[] m_CurrencyConfigIds = { 0, 120603001, 120603002, 120603003, 0, 0, 120603004, 120603005, 120603006 };
    // The place (HeroEquipType) an item of each ItemType is worn at, as the role screen puts it; a jewel's by its subtype.
    private static readonly int[] m_EquipPlaces = { -1, (int)HeroEquipType.HandWepen, (int)HeroEquipType.HeadGear, (int)HeroEquipType.BodyGear, (int)HeroEquipType.LegGear, (int)HeroEquipType.LeftHandGear - 1, -1, -1, -1, (int)HeroEquipType.Avatar };

    /// <summary>
    /// The last item use recorded by SetCurrentUseItem or UseItem; zero until set, and only read
    /// back through the two getters.
    /// </summary>
    private int m_CurrentUseItemId;
    private int m_CurrentUseItemNum;

    /// <summary>
    /// Every instance created this way adds its own listeners, so each one applies every token and
    /// energy change it hears.
    /// </summary>
    public static PlayDataControllerMG Initialize()
    {
        PlayDataControllerMG Ins = new PlayDataControllerMG();
        Ins.InitData();
        return Ins;
    }

    public void InitData()
    {
        Singleton<NotificationMG>.Ins.AddListener<ItemList_Response>(AllEvent.Items_Load_With_Srv, OnItemsLoad);
        Singleton<NotificationMG>.Ins.AddListener<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, OnItemLoadOne);
        // The delta is added to the current count, e.g. 50 tokens and a change of -20 leave 30;
        // with no token stack in the bag SetCurrencyNum changes nothing. Being a lambda, this
        // listener cannot later be passed to RemoveListener.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Player_Token_Change, delta => SetCurrencyNum(ResourceType.TOKEN, GetCurrencyNum(ResourceType.TOKEN) + delta));
        Singleton<NotificationMG>.Ins.AddListener<ItemList_Response>(AllEvent.Items_Add_With_Srv, OnItemsAdd);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Player_Energy_Change, OnEnergyChange);
    }

    private Dictionary<int, ItemData> Items
    {
        get { return Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas; }
    }

    /// <summary>
    /// Items in the response overwrite entries with the same itemidx, while entries absent from it
    /// stay; only ClearAllItems empties the bag. hasLoadItemNum is therefore the bag's total after
    /// the merge, not the response's length.
    /// </summary>
    private void OnItemsLoad(ItemList_Response response)
    {
        foreach (ItemData_Response item in response.list)
        {
            Items[item.itemidx] = new ItemData(item);
            WearOnHero(Items[item.itemidx]);
        }
        Singleton<DataCenter>.Ins.m_PlayerData.hasLoadItemNum = Items.Count;
        BroadcastCurrencies();
    }

    /// <summary>
    /// Replaces one item only: unlike the list handlers it fits no gear on a hero and broadcasts no
    /// currency update.
    /// </summary>
    private void OnItemLoadOne(ItemData_Response item)
    {
        Items[item.itemidx] = new ItemData(item);
    }

    // Items the server gave (bought, or a hero's gear): each is set as the server has it.
    private void OnItemsAdd(ItemList_Response response)
    {
        foreach (ItemData_Response item in response.list)
        {
            Items[item.itemidx] = new ItemData(item);
            WearOnHero(Items[item.itemidx]);
        }
        BroadcastCurrencies();
    }

    // An item whose herotid names one of the player's heroes is worn at its place there; the hero's gear
    // attributes are those of all it wears.
    private void WearOnHero(ItemData item)
    {
        // The item's heroID is looked up as a key of m_RoleDatas; an item naming no such hero is
        // left unworn.
        RoleData role;
        if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(item.heroID, out role))
        {
            return;
        }
        // The slot is the item type's entry in m_EquipPlaces, plus _Subtype for Jewelry, so a
        // jewel of subtype s lands s places after that entry.
        role._equipments[m_EquipPlaces[item._type] + (item._type == (int)ItemType.Jewelry ? item._Subtype : 0)] = item._itemId;
        ItemList_Response worn = new ItemList_Response();
        // Attributes are rebuilt from every nonzero slot, so each worn id must already be a key in
        // Items or the indexer throws.
        foreach (int itemId in role._equipments)
        {
            if (itemId != 0)
            {
                worn.list.Add(Items[itemId].ItemDataToItemDataResponse());
            }
        }
        role.CalculateHeroAttribute(worn);
    }

    // Energy changes come as the amount gained, as token changes do.
    private void OnEnergyChange(int change)
    {
        SetCurrencyNum(ResourceType.ENERGY, GetCurrencyNum(ResourceType.ENERGY) + change);
    }

    /// <summary>
    /// All three events go out whatever changed; listeners of them must take no arguments, since
    /// Broadcast without arguments looks up the plain Callback.
    /// </summary>
    private void BroadcastCurrencies()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Gold_Update);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Token_Update);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Energy_Update);
    }

    /// <summary>
    /// Empties the shared bag without broadcasting, so currency displays keep their old values
    /// until the next update.
    /// </summary>
    public void ClearAllItems()
    {
        Items.Clear();
    }

    /// <summary>
    /// Returns 1 when any of the player's heroes has this heroID, else 0; IsCreateHero answers the
    /// same.
    /// </summary>
    public int IsExistHero(int itemId)
    {
        foreach (RoleData role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
            if (role.heroID == itemId)
            {
                return 1;
            }
        }
        return 0;
    }

    public int IsCreateHero(int itemId)
    {
        return IsExistHero(itemId);
    }

    /// <summary>
    /// A missing id is ignored with no broadcast. Counts can go below zero before removal: a stack
    /// of 5 with num 3 keeps 2, with num 7 reaches -2 and is removed.
    /// </summary>
    public void DeleteItemFromItemID(int itemID, int num = 1)
    {
        ItemData item;
        if (!Items.TryGetValue(itemID, out item))
        {
            return;
        }
        item.itemnum -= num;
        if (item.itemnum <= 0)
        {
            Items.Remove(itemID);
        }
        BroadcastCurrencies();
    }

    public void DeleteItemFromConfigID(int configId, int num)
    {
        // The values are copied first because DeleteItemFromItemID may remove entries from Items,
        // which would break an enumeration over it.
        foreach (ItemData item in new List<ItemData>(Items.Values))
        {
            if (num <= 0)
            {
                break;
            }
            if (item._ConfigId == configId)
            {
                // Stacks are drained in enumeration order: stacks of 3 and 4 with num 5 give 3
                // then 2, removing the first and leaving 2 in the second. Unlike
                // GetItemNumByConfigId, stacks in any save position count.
                int take = System.Math.Min(num, item.itemnum);
                num -= take;
                DeleteItemFromItemID(item._itemId, take);
            }
        }
    }

    public bool GetResourceIsEnoughOrNot(ResourceType type, int cost, int ConsumeConfigID = 0)
    {
        // A nonzero ConsumeConfigID overrides the currency table; only stacks in save position 0
        // count toward cost.
        int configId = ConsumeConfigID != 0 ? ConsumeConfigID : m_CurrencyConfigIds[(int)type];
        return GetItemNumByConfigId(configId) >= cost;
    }

    public bool GetResourceIsEnoughOrNotAndPopBox(ResourceType type, int cost, bool isPop = false, int ConsumeConfigID = 0, MsgPanelBoxDelegate dele = null)
    {
        bool enough = GetResourceIsEnoughOrNot(type, cost, ConsumeConfigID);
        // The result is the same whether or not the popup is shown; the popup appears only when
        // short and isPop is set.
        if (!enough && isPop)
        {
            GlobalMG.Ins.m_PopBoxController.PopMsg(PopGameobjectType.None, new CombatEventData(210100101), dele, null);
        }
        return enough;
    }

    public ResourceType GetResourceType(int ConsumeConfigID)
    {
        // IndexOf finds the first match, and only an index above 0 maps back to a ResourceType, so
        // 0, and any id not in the table, give CONSUME_ITEM.
        int index = System.Array.IndexOf(m_CurrencyConfigIds, ConsumeConfigID);
        return index > 0 ? (ResourceType)index : ResourceType.CONSUME_ITEM;
    }

    public int GetItemNumByConfigId(int configId, int iSavePos = 0)
    {
        int num = 0;
        foreach (ItemData item in Items.Values)
        {
            // Stacks match only in the given save position, 0 by default.
            if (item._ConfigId == configId && item._inBag == iSavePos)
            {
                num += item.itemnum;
            }
        }
        return num;
    }

    public List<ItemData> GetItemListByLv(ItemDataMemberType type, ItenMainType _ItemType, int value, int iSavePos = 0)
    {
        List<ItemData> list = new List<ItemData>();
        foreach (ItemData item in Items.Values)
        {
            // Level compares _needLv, Quality compares _quality, and any other member type
            // compares the strengthen level.
            int member = type == ItemDataMemberType.Level ? item._needLv
                : type == ItemDataMemberType.Quality ? item._quality : item.GetStrengthenLv();
            if (item._inBag == iSavePos && member == value)
            {
                list.Add(item);
            }
        }
        return list;
    }

    // The gear is another player's (a guild helper's): it stays in the role's equipList, out of the bag.
    public RoleData InitHeroEquipment(RoleData role, ItemList_Response data)
    {
        return role;
    }

    public void SetCurrentUseItem(int itemid, int num)
    {
        m_CurrentUseItemId = itemid;
        m_CurrentUseItemNum = num;
    }

    public int GetCurrentUseItemNum()
    {
        return m_CurrentUseItemNum;
    }

    public int GetCurrentUseItemId()
    {
        return m_CurrentUseItemId;
    }

    public void UseItem(int itemId, int num)
    {
        // Called from CP_CONSUME_ITEM's reply: the use is only recorded, not sent again.
        SetCurrentUseItem(itemId, num);
    }

    public ItemData GetItemDataById(int _ItemID)
    {
        ItemData item;
        // Null when the id is not in the bag.
        Items.TryGetValue(_ItemID, out item);
        return item;
    }

    public int GetCurrencyNum(ResourceType type)
    {
        return GetItemNumByConfigId(m_CurrencyConfigIds[(int)type]);
    }

    public bool GetCurrencyItemIExeist(ResourceType type)
    {
        // True for a stack in any save position, unlike GetCurrencyNum, which counts position 0
        // only.
        int configId = m_CurrencyConfigIds[(int)type];
        foreach (ItemData item in Items.Values)
        {
            if (item._ConfigId == configId)
            {
                return true;
            }
        }
        return false;
    }

    public void SetCurrencyNum(ResourceType type, int num)
    {
        int configId = m_CurrencyConfigIds[(int)type];
        foreach (ItemData item in Items.Values)
        {
            if (item._ConfigId == configId)
            {
                // Only the first matching stack is set, so others keep their counts: stacks of 10
                // and 5 set to 30 give a total of 35. With no matching stack nothing changes and
                // nothing is broadcast.
                item.itemnum = num;
                BroadcastCurrencies();
                return;
            }
        }
    }

    public RoleData CreateHeroRoleData(int iHerotID, int iHeroLevel)
    {
        // The new role is not added to m_RoleDatas, so WearOnHero and IsExistHero do not see it.
        RoleData role = new RoleData();
        role.heroID = iHerotID;
        role._ConfigId = iHerotID;
        role._Level = iHeroLevel;
        return role;
    }

    public bool HasHeroExpDrugItem()
    {
        foreach (ItemData item in Items.Values)
        {
            // Any Consumables item counts, in any save position.
            if (item._type == (int)ItemType.Consumables)
            {
                return true;
            }
        }
        return false;
    }
}
