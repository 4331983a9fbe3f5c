// 商店英雄: an entry of DataCenter's shop hero list.
public class ShopHeroData
{
    public HeroShopConfig heroShopConfig;
}
