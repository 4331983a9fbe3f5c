/*
 * Handles a guild search reply. Found guilds are broadcast as a list of Guild_Response through
 * Find_Guild_Success, a success with an empty body shows the no-guild popup, and failure codes are
 * only logged.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_FIND_GUILD_Handler : IBaseMsgHandler
{
    public CP_FIND_GUILD_Handler()
    {
    }

	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if(_MsgBuffer != null)
            {
                GuildList resp = SerializerFunc.Deserialize<GuildList>(_MsgBuffer);
                Singleton<NotificationMG>.Ins.Broadcast<System.Collections.Generic.List<Guild_Response>>(AllEvent.Find_Guild_Success, resp.list);
            }
            else
            {
                // The handler reads a success code with no body as a search that found nothing, so
                // the user sees a normal popup instead of a list.
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                    new CombatEventData((int)MessageDataBase.MessageID.Guild_Search_No_Guild));
            }
        }
        else
        {
            DebugEx.Info("CP_FIND_GUILD_Handler error :" + _usErrorcode);
        }
	}

	
}
