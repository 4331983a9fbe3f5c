/// <summary>
/// An empty type: no rows are loaded or kept through it.
/// </summary>
public class ClickGuideTable {}
