/// <summary>
/// Declares no members, so an instance carries nothing and does nothing.
/// </summary>
public class Refirst_Vietnam_androidTable {}
