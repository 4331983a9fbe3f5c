/*
 * Handles the server's reply to withdrawing a guild application. On OK with no reply body, the
 * guild index is read from the sent request, removed from the stored apply list through
 * delMyGuildApplyList, and Cancel_Apply_Guild is broadcast. On NOGUILD_INMY_GUILDBASE the same
 * alert as in the apply handler is shown: its callback closes the ranking and detail panels and
 * reloads the role's guild data.
 */
using Net;
using Cmd;
using ProtoBuf;
using System;
using UnityEngine;

public class CP_GUILD_CANCEL_APPLY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (null == _MsgBuffer)
            {
                // Only the request bytes are read, so _MsgSend must hold the serialized
                // CancelGuildApply_Request.
                CancelGuildApply_Request mCancelGuildAppplyRequestData = SerializerFunc.Deserialize<CancelGuildApply_Request>(_MsgSend);

                Singleton<DataCenter>.Ins.m_GuildData.delMyGuildApplyList(mCancelGuildAppplyRequestData.guildidx);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Cancel_Apply_Guild);
            }
        }
        else if (_usErrorcode == (ushort)MessageProtocol.NOGUILD_INMY_GUILDBASE)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000149),
            delegate
            {
                GameObject GuildRankingPanel_gobj = GameObject.Find("GuildRankingPanel(Clone)");
                GameObject GuildDetailPanel_gobj = GameObject.Find("GuildDetailPanel(Clone)");

                if (null != GuildRankingPanel_gobj)
                    UnityEngine.Object.Destroy(GuildRankingPanel_gobj);
                if (null != GuildDetailPanel_gobj)
                    UnityEngine.Object.Destroy(GuildDetailPanel_gobj);

                Singleton<GuildMG>.Ins.LoadRoleGuildData();
            },
            null);
        }
    }
}
