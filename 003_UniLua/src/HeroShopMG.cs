using System.Collections.Generic;

/// <summary>
/// The heroes for hire, one per row of the hero shop table, and their sale state.
/// </summary>
public class HeroShopMG
{
    public List<ShopHeroData> shopHerosList = new List<ShopHeroData>();

    // Sale states set on a shop row, by its config id.
    private Dictionary<int, Dictionary<OnSaleType, bool>> m_SaleStates = new Dictionary<int, Dictionary<OnSaleType, bool>>();

    public void Init()
    {
        shopHerosList.Clear();
        foreach (HeroShopConfig config in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
        {
            ShopHeroData data = new ShopHeroData();
            data.heroShopConfig = config;
            shopHerosList.Add(data);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Update_HeroShop_Data);
    }

    public void SetHeroShop_ItemData(int templateidx, OnSaleType type, bool value)
    {
        if (!m_SaleStates.ContainsKey(templateidx))
        {
            m_SaleStates[templateidx] = new Dictionary<OnSaleType, bool>();
        }
        m_SaleStates[templateidx][type] = value;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Update_HeroShop_Data);
    }

    public void Release()
    {
        shopHerosList.Clear();
        m_SaleStates.Clear();
    }
}
