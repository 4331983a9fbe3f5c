using UnityEngine;

/// <summary>
/// The bag: one page (label) of the player's bag items at a time, a page being the items of one pack
/// type (ItemConfig.PackType). A tap on an item tells the screen that shows the bag (Show_Bag_Item).
/// </summary>
public class BagUiScript : MonoBehaviour
{
    public UIGrid ItemGrid;

    /// <summary>
    /// Shows the page of the pack type; each item is a cell named after its bag index.
    /// </summary>
    public void ChangeBagLaber(int packType)
    {
        for (int i = ItemGrid.transform.childCount - 1; i >= 0; i--)
        {
            Destroy(ItemGrid.transform.GetChild(i).gameObject);
        }
        GameObject cellPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MarketPanel/BagItem");
        foreach (ItemData item in Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.Values)
        {
            if (item._PackType != packType || item._inBag != 0)
            {
                continue;
            }
            GameObject cell = NGUITools.AddChild(ItemGrid.gameObject, cellPrefab);
            cell.name = item._itemId.ToString();
            cell.GetComponent<ClickableSlotLogic>().ItemId = item._itemId;
            cell.GetComponent<itemLogic>().setIconState(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(item._ConfigId), item.itemnum);
            UIEventListener.Get(cell).onClick = OnItemClicked;
        }
        ItemGrid.Reposition();
    }

    void OnItemClicked(GameObject cell)
    {
        Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Show_Bag_Item, cell.GetComponent<ClickableSlotLogic>());
    }
}
