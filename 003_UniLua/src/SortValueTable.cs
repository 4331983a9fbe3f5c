/// <summary>
/// An empty public class that declares no fields, properties or methods at all.
/// </summary>
public class SortValueTable {}
