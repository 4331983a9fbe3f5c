/*
 * Handles the reply to collecting a friend's energy gift. It broadcasts
 * Friend_Recieve_Get_Friend_Energy_Success with the flag true on success and false when
 * SEC_ADD_FRIENDSENERGY_IS_FULL comes back. Other codes are only logged.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_GET_FRIENDSENERGY_Handler : IBaseMsgHandler
{
    public CP_GET_FRIENDSENERGY_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if(_usErrorcode == (ushort)SrvErrorCode.SEC_OK)//OK
        {
            FriendEnergy_Response resp = SerializerFunc.Deserialize<FriendEnergy_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<bool, FriendEnergy_Response>(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, true, resp);
        }
        else if (_usErrorcode == (ushort)SrvErrorCode.SEC_ADD_FRIENDSENERGY_IS_FULL)//used up
        {
            // The full case still carries a FriendEnergy_Response. After the popup, the same event
            // is broadcast with false, so listeners get the body and can tell this case apart from
            // success by the flag.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData((int)MessageDataBase.MessageID.Get_Friend_Energy_Gift_Fail1));

            FriendEnergy_Response resp = SerializerFunc.Deserialize<FriendEnergy_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<bool, FriendEnergy_Response>(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, false, resp);
        }
        else
        {
            Debug.LogError("CP_GET_FRIENDSENERGY_Handler server return error: " + _usErrorcode);
        }
    }
}
