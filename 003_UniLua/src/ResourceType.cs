/// <summary>
/// Resource kinds 0 to 8 with None as zero, used by IPlayDataController's resource checks.
/// </summary>
public enum ResourceType
{
    None,
    GOLD,
    TOKEN,
    ENERGY,
    BAG,
    CONSUME_ITEM,
    COLISEUM_ITEM,
    YUANZHENG_ITEM,
    GUILD_ITEM
}
