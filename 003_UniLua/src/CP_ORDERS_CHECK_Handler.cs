/*
 * Confirms a purchase order. The VIP level and experience from the reply are written into player
 * data, the new token count and the bought product indices are broadcast, and the RechargeToken
 * game event and Charge_Token_Success follow. An OK reply with no body returns silently.
 */
using Net;
using Cmd;
using ProtoBuf;

public class CP_ORDERS_CHECK_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer == null)
                return;

            BusinessCheck_Response pBusinessCheck_Response = SerializerFunc.Deserialize<BusinessCheck_Response>(_MsgBuffer);

            Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel = pBusinessCheck_Response.viplevel;
            Singleton<DataCenter>.Ins.m_PlayerData.VIPexp = pBusinessCheck_Response.vipexp;

            // The same tokennum is sent under two separate events, once here and again for
            // achievements below.
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, pBusinessCheck_Response.tokennum);
            Singleton<NotificationMG>.Ins.Broadcast<System.Collections.Generic.List<int>>(AllEvent.Player_Buy_Product_Success, pBusinessCheck_Response.product_idx_list);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Recharge_Token, pBusinessCheck_Response.tokennum);
            EventMG.GameEvent.PostEvent(GameEventType.RechargeToken);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Charge_Token_Success);
        }
        else
        {
            DebugEx.Error("CP_ORDERS_CHECK_Handler return " + _usErrorcode);
        }
    }
}
