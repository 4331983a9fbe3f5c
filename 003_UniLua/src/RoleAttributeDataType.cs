/// <summary>
/// Attribute groupings 0 to 8; Count is 9, the number of members before it.
/// </summary>
public enum RoleAttributeDataType
{
    Basic,
    Talent,
    Equip,
    HeroComnination,
    HeroEvolve,
    BasicAndTalent,
    BasicAndTalentAndEvolve,
    ToralWithOutHeroComnination,
    Total,
    Count
}
