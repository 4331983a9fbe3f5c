/// <summary>
/// Five load kinds 0 to 4, with None as the zero default.
/// </summary>
public enum EGuildHallLoadType
{
    None,
    LoadMember,
    LoadLog,
    LoadCheck,
    LoadRank
}
