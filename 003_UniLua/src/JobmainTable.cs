/// <summary>
/// Declares JobmainTable with no members, so it stores and loads nothing.
/// </summary>
public class JobmainTable {}
