/// <summary>
/// An empty class; it loads no rows and keeps no state.
/// </summary>
public class EquipTable {}
