/// <summary>
/// Server ids set explicitly to 1, 2 and 3, with VirtualSrv at 10; zero is unnamed.
/// </summary>
public enum ServerID
{
    MainSrv = 1,
    ChatSrv = 2,
    RoomSrv = 3,
    VirtualSrv = 10
}
