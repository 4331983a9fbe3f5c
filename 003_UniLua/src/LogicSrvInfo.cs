// 逻辑服信息: the chosen game server.
public class LogicSrvInfo
{
    public int logicServId;
}
