/// <summary>
/// Declares an empty class; nothing in it loads or stores.
/// </summary>
public class EquipmentbreakdownTable {}
