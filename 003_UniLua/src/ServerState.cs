/// <summary>
/// Server states 0 to 2, with maintenance as the zero default.
/// </summary>
public enum ServerState
{
    maintenance,
    newzone,
    Busy
}
