/// <summary>
/// Declares an empty class; it carries no state or logic.
/// </summary>
public class Email_NorthAmericaTable {}
