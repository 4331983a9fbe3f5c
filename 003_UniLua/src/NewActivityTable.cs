/// <summary>
/// An empty class: it declares no fields, methods or data.
/// </summary>
public class NewActivityTable {}
