using Cmd;
using ProtoBuf;

/// <summary>
/// The expedition's tower info goes to YuanzhengMG, then the expedition screen is told to show it;
/// a refused load changes nothing.
/// </summary>
public class CP_TOWER_LOAD_EXPEDITION_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != (ushort)SrvErrorCode.SEC_OK || _MsgBuffer == null)
        {
            DebugEx.Error("CP_TOWER_LOAD_EXPEDITION_Handler " + _usErrorcode);
            return;
        }
        Singleton<YuanzhengMG>.Ins.SetTowerInfo(SerializerFunc.Deserialize<ExpeditionTowerInfo>(_MsgBuffer));
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Load_Yuan_Zheng);
    }
}
