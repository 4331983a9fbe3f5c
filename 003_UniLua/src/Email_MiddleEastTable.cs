/// <summary>
/// An empty class; nothing in it reads or holds data.
/// </summary>
public class Email_MiddleEastTable {}
