/// <summary>
/// Declares an empty class; it has no members.
/// </summary>
public class EquitStrengthen1Table {}
