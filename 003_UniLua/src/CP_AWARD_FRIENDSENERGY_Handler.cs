/*
 * Handles the reply to claiming friend energy. On success the body is deserialized into an item
 * list and shown as an award, and then a success event is broadcast. Failure codes are only
 * logged.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_AWARD_FRIENDSENERGY_Handler : IBaseMsgHandler
{
    public CP_AWARD_FRIENDSENERGY_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer == null)
            {
                // A success code with no body ends here without a log, so neither the award nor
                // the success event appears.
                return;
            }
            ItemList_Response resp = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(resp);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Get_Energy_Gift_Success);
        }
        else
        {
            Debug.LogError("CP_AWARD_FRIENDSENERGY_Handler server return error: " + _usErrorcode);
        }
    }
}
