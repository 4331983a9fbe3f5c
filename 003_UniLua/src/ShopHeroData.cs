/// <summary>
/// An entry of DataCenter's shop hero list.
/// </summary>
public class ShopHeroData
{
    public HeroShopConfig heroShopConfig;
}
