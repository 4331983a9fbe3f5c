// 商店类型: which store the main store panel shows.
public enum StoreMode
{
    ArcadeStore,
    YuanzhengStore,
    GuildStore,
}
