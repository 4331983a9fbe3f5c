/// <summary>
/// Declares LastTable with no members, holding no state and reading nothing.
/// </summary>
public class LastTable {}
