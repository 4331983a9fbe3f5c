/// <summary>
/// Declares an empty class; it has no fields or methods.
/// </summary>
public class Email_TestTable {}
