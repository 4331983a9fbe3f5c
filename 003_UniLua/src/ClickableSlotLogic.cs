using UnityEngine;

// 道具格子: a tappable cell that shows one item.
public class ClickableSlotLogic : MonoBehaviour
{
    // Key of the item in PlayerData.m_ItemDatas.
    public int ItemId;
}
