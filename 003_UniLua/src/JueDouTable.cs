/// <summary>
/// Declares JueDouTable with no members; it keeps no rows and loads nothing.
/// </summary>
public class JueDouTable {}
