/// <summary>
/// Declares an empty class; it has no members or behavior.
/// </summary>
public class EmailTable {}
