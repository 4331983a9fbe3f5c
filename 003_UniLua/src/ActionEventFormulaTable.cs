/// <summary>
/// A type with no members: it loads and caches nothing.
/// </summary>
public class ActionEventFormulaTable {}
