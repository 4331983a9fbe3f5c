/// <summary>
/// An empty class: no fields, no methods, nothing it does.
/// </summary>
public class AffectTable {}
