/// <summary>
/// Damage rank kinds 0 to 2, with None as the zero default.
/// </summary>
public enum EGuildBossDamageRankType
{
    None,
    Guild,
    Member
}
