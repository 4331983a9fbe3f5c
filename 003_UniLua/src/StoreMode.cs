/// <summary>
/// Which store the main store panel shows.
/// </summary>
public enum StoreMode
{
    ArcadeStore,
    YuanzhengStore,
    GuildStore,
}
