/// <summary>
/// Declares an empty class; it has no fields, methods or state.
/// </summary>
public class ConcordNumericalTable {}
