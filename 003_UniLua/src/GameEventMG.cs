/// <summary>
/// Game events raised from server data; Init starts listening and Release stops.
/// </summary>
public class GameEventMG
{
    public void Init()
    {
        EventMG.GameEvent.AddFunc(GameEventType.LoginVIPUser, OnLoginVIPUser);
    }

    public void Release()
    {
        EventMG.GameEvent.DelFunc(GameEventType.LoginVIPUser, OnLoginVIPUser);
    }

    private void OnLoginVIPUser(object _EventData)
    {
        DebugEx.Info("GameEventMG: VIP " + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel + " logged in");
    }
}
