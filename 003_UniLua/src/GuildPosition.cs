// 公会职位: the guildpost values (as EGuildPost numbers them from 1).
public enum GuildPosition
{
    Fighting_Member = 1,
    Normal_Member,
    Vice_Leader,
    Leader,
}
