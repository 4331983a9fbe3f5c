using Cmd;
using ProtoBuf;

/// <summary>
/// The expedition starts again from its first floor: the reply's tower info goes to YuanzhengMG,
/// then the expedition screen is told of the reset.
/// </summary>
public class CP_TOWER_RESET_EXPEDITON_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != (ushort)SrvErrorCode.SEC_OK || _MsgBuffer == null)
        {
            DebugEx.Error("CP_TOWER_RESET_EXPEDITON_Handler " + _usErrorcode);
            return;
        }
        Singleton<YuanzhengMG>.Ins.SetTowerInfo(SerializerFunc.Deserialize<ExpeditionTowerInfo>(_MsgBuffer));
        Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.On_Reset_Yuan_Zheng, true);
    }
}
