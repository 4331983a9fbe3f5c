/*
 * Loads friend-energy data. A successful body is deserialized into FriendEnergyData and broadcast
 * through Friend_Recieve_Friend_Get_Energy_data. An empty body or any failure code is dropped
 * without a log.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_LOAD_FRIENDSENERGY_Handler : IBaseMsgHandler
{
    public CP_LOAD_FRIENDSENERGY_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if(_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if(_MsgBuffer == null)
            {
                return;
            }
            FriendEnergyData resp = SerializerFunc.Deserialize<FriendEnergyData>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<FriendEnergyData>(AllEvent.Friend_Recieve_Friend_Get_Energy_data, resp);
        }
    }
}
