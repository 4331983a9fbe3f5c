/// <summary>
/// Four rank kinds 0 to 3; the lowercase count member is 4.
/// </summary>
public enum RankingUiDataType
{
    GoldRank,
    ConsumeRank,
    FightRank,
    LevelRank,
    count
}
