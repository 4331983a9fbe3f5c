using System.Collections.Generic;

/// <summary>
/// The heroes for hire, one per row of the hero shop table.
/// </summary>
public class HeroShopMG
{
    public List<ShopHeroData> shopHerosList = new List<ShopHeroData>();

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

    // A row's sale state changed: the shop is shown again.
    public void SetHeroShop_ItemData(int templateidx, OnSaleType type, bool value)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Update_HeroShop_Data);
    }

    public void Release()
    {
        shopHerosList.Clear();
    }
}
