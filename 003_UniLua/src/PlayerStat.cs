/// <summary>
/// Three stats 0 to 2, used as keys by IPlayerStatMG.
/// </summary>
public enum PlayerStat
{
    Stat_Gold,
    Stat_Token,
    Stat_Energy
}
