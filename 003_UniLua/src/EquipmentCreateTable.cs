/// <summary>
/// An empty class; it defines no fields, methods or state.
/// </summary>
public class EquipmentCreateTable {}
