using UnityEngine;

/// <summary>
/// A tappable cell that shows one item.
/// </summary>
public class ClickableSlotLogic : MonoBehaviour
{
    // Key of the item in PlayerData.m_ItemDatas.
    public int ItemId;
    // The cell's place in its grid.
    public int GridID;

    // The cell is emptied; with isIntoBag its item is seen going back into the bag.
    public virtual void ResetItemData(bool isIntoBag)
    {
        ItemId = 0;
    }
}
