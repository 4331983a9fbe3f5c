/// <summary>
/// Declares an empty class with no fields, methods or state.
/// </summary>
public class MainTable {}
