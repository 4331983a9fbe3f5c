/// <summary>
/// An empty class: no fields, methods or state are declared here.
/// </summary>
public class Recharge_91Table {}
