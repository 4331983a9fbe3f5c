/// <summary>
/// Two donate kinds set explicitly to 1 and 2, so zero has no name.
/// </summary>
public enum EGuildDonateType
{
    GuildStoreDonate = 1,
    GuildBossDonate = 2
}
