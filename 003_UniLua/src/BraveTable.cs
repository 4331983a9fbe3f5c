/// <summary>
/// Declares an empty class with no members, fields or behaviour.
/// </summary>
public class BraveTable {}
