using UnityEngine;

/// <summary>
/// One goods slot of the guild store (its item shows beside it); a tap selects its column and buys one.
/// </summary>
public class StoreItemSolt : MonoBehaviour
{
    private int m_ShopID;
    private int m_Price;

    public void SetItemID(int shopId, int itemConfigId, int price)
    {
        m_ShopID = shopId;
        m_Price = price;
    }

    void OnClick()
    {
        GuildStoreLogic.s_Instance.SelectItemObject(transform.parent.gameObject);
        GuildStoreLogic.s_Instance.BuyItem(m_ShopID, 1, m_Price);
    }
}
