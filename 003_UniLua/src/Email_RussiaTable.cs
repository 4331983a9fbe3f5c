/// <summary>
/// An empty class with no members and no behavior.
/// </summary>
public class Email_RussiaTable {}
