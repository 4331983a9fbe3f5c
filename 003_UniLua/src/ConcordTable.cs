/// <summary>
/// Declares an empty class; it holds no data and does nothing.
/// </summary>
public class ConcordTable {}
