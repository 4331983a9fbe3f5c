/// <summary>
/// Eight guild log kinds numbered 1 to 8, counting up from GUILDLOG_CREATE at 1.
/// </summary>
public enum EGuildLogType
{
    GUILDLOG_CREATE = 1,
    GUILDLOG_JOIN,
    GUILDLOG_EXIT,
    GUILDLOG_KICK,
    GUILDLOG_ELEVATE,
    GUILDLOG_NOTICE,
    GUILDLOG_DONATE,
    GUILDLOG_LEVELUP
}
