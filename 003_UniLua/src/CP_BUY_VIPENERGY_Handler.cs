using Net;

/// <summary>
/// An energy buy the server accepted; the energy screen adds the energy and takes the tokens.
/// </summary>
public class CP_BUY_VIPENERGY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.VIP_Buy_Energy_Success);
        }
        else
        {
            DebugEx.Error("CP_BUY_VIPENERGY_Handler return " + _usErrorcode);
        }
    }
}
