/// <summary>
/// Declares an empty class; it holds no data or logic.
/// </summary>
public class EquitStrengthen3Table {}
