/// <summary>
/// Default panel choices 0 to 2, with None as the zero default.
/// </summary>
public enum EGuildDefaultPanelType
{
    None,
    GuildHall,
    GuildBoss
}
