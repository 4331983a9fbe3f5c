/*
 * Claims a praise reward. On success with a body, the items are shown as an award, and the
 * reward_idx from the sent request is broadcast through Friend_Get_Praised_Reward_Success.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_RECV_PRAISE_REWARD_Handler : IBaseMsgHandler
{
    public CP_RECV_PRAISE_REWARD_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK && _MsgBuffer != null)
        {
            RecvPraiseReward_Request request = SerializerFunc.Deserialize<RecvPraiseReward_Request>(_MsgSend);
            ItemList_Response resp = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(resp);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Friend_Get_Praised_Reward_Success, request.reward_idx);
        }
        else
        {
            // This branch covers failure codes and a success without a body alike.
            DebugEx.Error("CP_RECV_PRAISE_REWARD_Handler" + _usErrorcode);
        }
    }
}
