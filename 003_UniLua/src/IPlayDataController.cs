/*
 * Player data contract over items, heroes and currencies: lookups by item id or config id, item
 * deletion and use, resource checks by ResourceType, and creation of RoleData for heroes.
 */
using System.Collections.Generic;
using Cmd;

public interface IPlayDataController
{
    void InitData();
    void ClearAllItems();
    int IsExistHero(int itemId);
    int IsCreateHero(int itemId);
    /// <summary>
    /// num is 1 when the caller omits it.
    /// </summary>
    void DeleteItemFromItemID(int itemID, int num = 1);
    void DeleteItemFromConfigID(int configId, int num);
    /// <summary>
    /// ConsumeConfigID is 0 when the caller omits it.
    /// </summary>
    bool GetResourceIsEnoughOrNot(ResourceType type, int cost, int ConsumeConfigID = 0);
    /// <summary>
    /// Omitted arguments give isPop false, ConsumeConfigID 0 and dele null.
    /// </summary>
    bool GetResourceIsEnoughOrNotAndPopBox(ResourceType type, int cost, bool isPop = false, int ConsumeConfigID = 0, MsgPanelBoxDelegate dele = null);
    ResourceType GetResourceType(int ConsumeConfigID);
    /// <summary>
    /// iSavePos is 0 when the caller omits it.
    /// </summary>
    int GetItemNumByConfigId(int configId, int iSavePos = 0);
    List<ItemData> GetItemListByLv(ItemDataMemberType type, ItenMainType _ItemType, int value, int iSavePos = 0);
    RoleData InitHeroEquipment(RoleData role, ItemList_Response data);
    void SetCurrentUseItem(int itemid, int num);
    int GetCurrentUseItemNum();
    int GetCurrentUseItemId();
    void UseItem(int itemId, int num);
    ItemData GetItemDataById(int _ItemID);
    int GetCurrencyNum(ResourceType type);
    bool GetCurrencyItemIExeist(ResourceType type);
    void SetCurrencyNum(ResourceType type, int num);
    RoleData CreateHeroRoleData(int iHerotID, int iHeroLevel);
    bool HasHeroExpDrugItem();
}
