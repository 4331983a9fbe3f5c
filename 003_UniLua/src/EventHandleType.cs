/// <summary>
/// Two handling modes: InUpdate is 0 and the default, and Immediately is 1.
/// </summary>
public enum EventHandleType
{
    InUpdate,
    Immediately
}
