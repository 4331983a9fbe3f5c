/// <summary>
/// A quest's logic.
/// </summary>
public class EventLogic
{
}
