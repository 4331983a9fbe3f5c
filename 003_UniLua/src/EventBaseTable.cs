/// <summary>
/// An empty class; it defines nothing and stores nothing.
/// </summary>
public class EventBaseTable {}
