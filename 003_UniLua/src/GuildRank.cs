/// <summary>
/// A member's post in the guild.
/// </summary>
public enum GuildRank
{
    None,
    Presidents,
    Vice_Presidents,
    Ordinaries
}
