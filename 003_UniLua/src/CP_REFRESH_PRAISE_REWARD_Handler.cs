/*
 * Refreshes the praise reward list. On success with a body, Player_Token_Change is broadcast with
 * the FriendPraiseRefresh setting taken off, and then the new list of FriendPraiseDropInfo is
 * broadcast.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;
using System.Collections.Generic;

public class CP_REFRESH_PRAISE_REWARD_Handler : IBaseMsgHandler
{
    public CP_REFRESH_PRAISE_REWARD_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer != null)
            {
                List<FriendPraiseDropInfo> resp = SerializerFunc.Deserialize<List<FriendPraiseDropInfo>>(_MsgBuffer);

                int para = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendPraiseRefresh").Value;
                // The value is negated, so a FriendPraiseRefresh of 10 gives Player_Token_Change a
                // delta of -10. A success with no body skips both events.
                Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -para);

                Singleton<NotificationMG>.Ins.Broadcast<List<FriendPraiseDropInfo>>(AllEvent.Friend_Refresh_Praised_Reward_Success,resp);
            }
        }
        else
        {
            DebugEx.Error("CP_REFRESH_PRAISE_REWARD_Handler: "+_usErrorcode);
        }
    }
}
