/// <summary>
/// The gear of another player's heroes (ItemList_Response): the guild boss's helper waits for it, with its request.
/// </summary>
public class CP_ARENA_ITEMS_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Friend_Challange_Prepare, new EventData(_usErrorcode, _MsgBuffer, _MsgSend));
    }
}
