using Cmd;
using Net;
using ProtoBuf;

/// <summary>
/// The player's VIP data (today's energy buys) for the VIP and energy screens.
/// </summary>
public class CP_LOAD_VIP_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK && _MsgBuffer != null)
        {
            VIPData data = SerializerFunc.Deserialize<VIPData>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<VIPData>(AllEvent.VIP_Recieve_VIP_Data, data);
        }
        else
        {
            DebugEx.Error("CP_LOAD_VIP_Handler return " + _usErrorcode);
        }
    }
}
