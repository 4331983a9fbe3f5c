/// <summary>
/// An empty class with no members, so it reads no data.
/// </summary>
public class DigGoldTable {}
