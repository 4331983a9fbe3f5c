/// <summary>
/// The chosen game server.
/// </summary>
public class LogicSrvInfo
{
    public int logicServId;
}
