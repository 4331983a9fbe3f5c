/// <summary>
/// Staff kinds 0 to 2, with None as the zero default.
/// </summary>
public enum EUnionStaffType
{
    None,
    GuildStore,
    GuildBoss
}
