/*
 * Handles praising a friend. On success the praised uid is read back from the sent bytes and
 * broadcast, and then the reward items from the body are shown. Two known failure codes each show
 * their own popup, and others are logged.
 */
using UnityEngine;
using ProtoBuf;
using Cmd;

public class CP_ROLE_PRAISE_Handler : IBaseMsgHandler
{
    public CP_ROLE_PRAISE_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            // _MsgSend is read directly as an int here, not as a request message.
            int uid = SerializerFunc.Deserialize<int>(_MsgSend);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Friend_Praise_Success, uid);

            ItemList_Response resp = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);

            // The praise success event has already been sent before the body is deserialized and
            // shown, whatever the award list holds.
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(resp);

        }
        else if (_usErrorcode == (ushort)SrvErrorCode.SEC_FRIENDPRAISE_FAILED_PRAISED)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)MessageDataBase.MessageID.Praise_Friend_Fail1));
        }
        else if (_usErrorcode == (ushort)SrvErrorCode.SEC_FRIENDPRAISE_NOT_FIND_FRIEND)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)MessageDataBase.MessageID.Praise_Friend_Fail2));
        }
        else
        {
            DebugEx.Error("CP_ROLE_PRAISE_Handler" + _usErrorcode);
        }
    }
}
