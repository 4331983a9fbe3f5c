using Cmd;
using ProtoBuf;

/// <summary>
/// The server's answer to the heroes' attributes a team screen sends before its fight (CP_FTCAP_HEROS): the team
/// screen goes on with the sent list's type; a refused check only logs.
/// </summary>
public class CP_FTCAP_HEROS_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != (ushort)SrvErrorCode.SEC_OK)
        {
            DebugEx.Error("CP_FTCAP_HEROS_Handler " + _usErrorcode);
            return;
        }
        HeroFtCapList request = SerializerFunc.Deserialize<HeroFtCapList>(_MsgSend);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.On_Check_Hero_Attribute, request.type);
    }
}
