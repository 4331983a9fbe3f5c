/// <summary>
/// Declares an empty class; nothing in it loads or stores data.
/// </summary>
public class DungeonBUFFTable {}
