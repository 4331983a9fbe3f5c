/*
 * Handles a recommended-role search. A successful body is broadcast as SimpleRole_List through
 * Friend_Recieve_Recommend_Friend, while an empty success body and SEC_ROLE_NOT_FOUND both show
 * the same no-data popup.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_SEEK_ROLE_Handler : IBaseMsgHandler
{
    public CP_SEEK_ROLE_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer == null)
            {
                // Because the handler returns right after the popup, no recommend event is sent
                // for an empty result.
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((int)MessageDataBase.MessageID.Search_Yet_No_Data));
                return;
            }

            SimpleRole_List resp = SerializerFunc.Deserialize<SimpleRole_List>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<SimpleRole_List>(AllEvent.Friend_Recieve_Recommend_Friend, resp);
        }
        else if (_usErrorcode == ((ushort)SrvErrorCode.SEC_ROLE_NOT_FOUND))
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((int)MessageDataBase.MessageID.Search_Yet_No_Data));
        }
        else
        {
            // Other codes get no popup, only an entry in the Unity error log.
            Debug.LogError("CP_SEEK_ROLE_Handler server return error: " + _usErrorcode);
        }
    }
}
