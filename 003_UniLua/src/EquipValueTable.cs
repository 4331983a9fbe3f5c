/// <summary>
/// Declares an empty class with no members or data.
/// </summary>
public class EquipValueTable {}
