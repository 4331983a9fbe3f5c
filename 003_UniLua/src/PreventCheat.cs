/// <summary>
/// What the client watches against cheating in a level: the level entered now, from its start.
/// </summary>
public class PreventCheat : Singleton<PreventCheat>
{
    public void Reset()
    {
        DebugEx.Info("PreventCheat: watching the level entered from its start");
    }
}
