/// <summary>
/// The roles asked for by uid (RoleInfo_List): the guild boss's helper choice waits for them, with its request.
/// </summary>
public class CP_GET_ROLES_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Guild_Get_Helper, new EventData(_usErrorcode, _MsgBuffer, _MsgSend));
    }
}
