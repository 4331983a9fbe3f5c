/// <summary>
/// Declares an empty class; it has no members to use.
/// </summary>
public class ButtonGuideTable {}
