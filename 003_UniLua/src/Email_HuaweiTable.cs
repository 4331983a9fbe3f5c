/// <summary>
/// An empty class; it stores nothing and defines no methods.
/// </summary>
public class Email_HuaweiTable {}
