/// <summary>
/// Stat store contract that adds an amount, checks whether a stat is enough and reads a PlayerStat
/// value.
/// </summary>
public interface IPlayerStatMG
{
    void addStat(PlayerStat st, int amount);
    bool isStatEnough(PlayerStat st, int amount);
    int getStat(PlayerStat st);
}
