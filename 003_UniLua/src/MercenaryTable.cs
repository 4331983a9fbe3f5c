/// <summary>
/// Declares two empty classes, a config and a table, with no members.
/// </summary>
public class MercenaryConfig {}

public class MercenaryTable {}
