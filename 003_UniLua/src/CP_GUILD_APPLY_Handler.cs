/*
 * Handles the server's reply to a guild application. On OK with no reply body, the applied guild
 * index is read back from the request bytes in _MsgSend, wrapped as a one-entry apply list, stored
 * in the shared guild data, and Apply_Guild_Success is broadcast. On NOGUILD_INMY_GUILDBASE an
 * alert is shown, and its confirm callback closes the guild ranking and detail panels and reloads
 * the role's guild data. Any other code is ignored.
 */
using Net;
using Cmd;
using ProtoBuf;
using System;
using UnityEngine;

public class CP_GUILD_APPLY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (null == _MsgBuffer)
            {
                // The success reply carries no payload, so the guild index comes from the request
                // that was sent. An OK reply that does carry a body does nothing here.
                GuildApply_Request mGuildAppplyRequestData = SerializerFunc.Deserialize<GuildApply_Request>(_MsgSend);
                GuildApplyData mGuildApplyData = new GuildApplyData();
                mGuildApplyData.guildidx = mGuildAppplyRequestData.guildidx;

                GuildApplyList mGuildApplyList = new GuildApplyList();
                mGuildApplyList.list.Add(mGuildApplyData);
                Singleton<DataCenter>.Ins.m_GuildData.setMyGuildApplyList(mGuildApplyList);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Apply_Guild_Success);
            }
        }
        else if (_usErrorcode == (ushort)MessageProtocol.NOGUILD_INMY_GUILDBASE)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000149),
            delegate
            {
                // Unity appends "(Clone)" to the names of instantiated prefabs, and
                // GameObject.Find returns null when no active object has that name.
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
