/// <summary>
/// The guildpost values (as EGuildPost numbers them from 1).
/// </summary>
public enum GuildPosition
{
    Fighting_Member = 1,
    Normal_Member,
    Vice_Leader,
    Leader,
}
