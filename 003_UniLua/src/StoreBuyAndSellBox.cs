using UnityEngine;

/// <summary>
/// The store's buy box: the item (and count) to offer when the store opens next.
/// </summary>
public class StoreBuyAndSellBox : BaseMonoMG<StoreBuyAndSellBox>
{
    private int m_BuyItemId;
    private int m_BuyItemNum;

    public void SetBuyItem(int itemId, int num)
    {
        m_BuyItemId = itemId;
        m_BuyItemNum = num;
        DebugEx.Info("StoreBuyAndSellBox: offer item " + m_BuyItemId + " x" + m_BuyItemNum);
    }
}
