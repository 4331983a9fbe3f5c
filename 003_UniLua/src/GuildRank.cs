/// <summary>
/// A member's post in the guild, numbered as guildpost (EGuildPost).
/// </summary>
public enum GuildRank
{
    None,
    Ordinaries = 1,
    Vice_Presidents = 3,
    Presidents = 4
}
