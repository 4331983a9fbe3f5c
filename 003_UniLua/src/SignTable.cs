/// <summary>
/// An empty public class: no fields, no methods, nothing to initialise or load.
/// </summary>
public class SignTable {}
