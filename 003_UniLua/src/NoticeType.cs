/// <summary>
/// Notice kinds with explicit values: Achieve is 3, Quest is 102, and the rest run from 105 to 109.
/// </summary>
public enum NoticeType
{
    Achieve = 3,
    Quest = 102,
    Log = 105,
    hireHero = 106,
    VipAward = 107,
    GetEnergy = 108,
    HeadIconUnlock = 109
}
