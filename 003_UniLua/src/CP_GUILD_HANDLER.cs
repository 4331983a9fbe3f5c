/*
 * Collects the response handlers for the guild protocol messages. Each HandleMsg gets the server's
 * error code, the reply payload and the bytes of the request that was sent. It deserializes them
 * with SerializerFunc, then either stores the result in the shared DataCenter guild data or
 * broadcasts it through NotificationMG for listening panels. Non-OK codes are mostly only logged.
 * The join and dismiss notifications instead raise an alert whose confirm callback destroys the
 * open guild panels and reloads the role's guild data through GuildMG.
 */
using Net;
using Cmd;
using System;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Stores the role's guild record when the load succeeds. An OK reply with no payload only logs and
/// leaves the stored guild data untouched.
/// </summary>
public class CP_LOAD_ROLEGUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                RoleGuild_Response mRoleGuild_Response = SerializerFunc.Deserialize<RoleGuild_Response>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_GuildData.setMyGuildData(mRoleGuild_Response);
            }
            else
            {
                DebugEx.Info("CP_LOAD_ROLEGUILD_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_LOAD_ROLEGUILD_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Unlike the role-guild load, an OK reply with no payload still hands the guild data a freshly
/// built empty GuildApplyList. The guild data therefore always receives a list on success, even
/// when the player has no applications to report.
/// </summary>
public class CP_LOAD_GUILDAPPLY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                GuildApplyList mGuildApplyListData = SerializerFunc.Deserialize<GuildApplyList>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_GuildData.setMyGuildApplyListData(mGuildApplyListData);
            }
            else
            {
                GuildApplyList mGuildApplyListData = new GuildApplyList();
                Singleton<DataCenter>.Ins.m_GuildData.setMyGuildApplyListData(mGuildApplyListData);
            }

        }
        else
        {
            DebugEx.Info("CP_LOAD_GUILDAPPLY_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Completes a guild donation. It refreshes the returned items, charges the donated material
/// locally using the staff config and the current donation count, then credits guild experience.
/// </summary>
public class CP_DONATE_GUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                ItemList_Response itemList = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
                GlobalMG g__GlobalMG = Singleton<GlobalMG>.Ins;
                NotificationMG g__NotificationMG = Singleton<NotificationMG>.Ins;
                Cmd.ItemData_Response mItemData = null;

                // Each returned item is broadcast on its own. When the loop ends, mItemData holds
                // the last item in the list, or null if the list was empty, and that value is what
                // addExpByDonate receives.
                foreach (Cmd.ItemData_Response _item in itemList.list)
                {
                    mItemData = _item;

                    g__NotificationMG.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, _item);
                }

                // The donation row is chosen by the tid of the request that was sent, so _MsgSend
                // must hold the GuildDonate_Request.
                Cmd.GuildDonate_Request pGuildDonate_Request = SerializerFunc.Deserialize<Cmd.GuildDonate_Request>(_MsgSend);
                UnionStaffConfig pUnionStaffConfig = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfigByKey(pGuildDonate_Request.tid);

                // Cost is ItemNum + donateCount * ItemNumUp; for example ItemNum 10, ItemNumUp 5
                // and two earlier donations give 10 + 2*5 = 20 items removed. The count is read
                // before addExpByDonate runs below, so it is the count as it stood before this
                // reply was applied.
                g__GlobalMG.m_PlayDataController.DeleteItemFromConfigID(pUnionStaffConfig.ItemID, pUnionStaffConfig.ItemNum + Singleton<DataCenter>.Ins.m_GuildData.getDonateCountById(pUnionStaffConfig.ID) * pUnionStaffConfig.ItemNumUp);

                Singleton<DataCenter>.Ins.m_GuildData.addExpByDonate(pGuildDonate_Request.tid, mItemData);
            }
            else
            {
                DebugEx.Info("CP_DONATE_GUILD_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_DONATE_GUILD_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Promote, demote and dismiss share the same body and differ only in the EGuildPowerType passed to
/// updateGuildMemberData.
/// </summary>
public class CP_ELEVATE_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            // The reply is the affected member's updated record. No null check is made before
            // deserializing it.
            GuildMemberData stGuildMemberData = SerializerFunc.Deserialize<GuildMemberData>(_MsgBuffer);
            Singleton<DataCenter>.Ins.m_GuildData.updateGuildMemberData(stGuildMemberData, EGuildPowerType.MemberPromote);
        }
        else
        {
            DebugEx.Info("CP_ELEVATE_GUILDMEMBER_Handler error :" + _usErrorcode);
        }
    }
}

public class CP_RELEGATE_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            GuildMemberData stGuildMemberData = SerializerFunc.Deserialize<GuildMemberData>(_MsgBuffer);
            Singleton<DataCenter>.Ins.m_GuildData.updateGuildMemberData(stGuildMemberData, EGuildPowerType.MemberDemotion);
        }
        else
        {
            DebugEx.Info("CP_RELEGATE_GUILDMEMBER_Handler error :" + _usErrorcode);
        }
    }
}

public class CP_DISMISS_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            GuildMemberData stGuildMemberData = SerializerFunc.Deserialize<GuildMemberData>(_MsgBuffer);
            Singleton<DataCenter>.Ins.m_GuildData.updateGuildMemberData(stGuildMemberData, EGuildPowerType.DismissGuild);
        }
        else
        {
            DebugEx.Info("CP_DISMISS_GUILDMEMBER_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Stores the full guild log list on success. An empty OK reply is only logged.
/// </summary>
public class CP_LOAD_GUILDLOG_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                GuildLogList mGuildLogListData = SerializerFunc.Deserialize<GuildLogList>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_GuildData.setTotalLogListData(mGuildLogListData);
            }
            else
            {
                DebugEx.Info("CP_LOAD_GUILDLOG_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_LOAD_GUILDLOG_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// The reply body is not read. Success shows a one-shot alert with no callbacks, then broadcasts
/// Post_Offer_Success.
/// </summary>
public class CP_EDIT_GUILD_EDIT_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100139), null, null);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Post_Offer_Success);
        }
        else
        {
            DebugEx.Info("CP_EDIT_GUILD_EDIT_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Pushes the latest boss state into the guild data whenever the server returns one.
/// </summary>
public class CP_GUILD_BOSS_STATE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                GuildBossInfo mGuildBossInfoData = SerializerFunc.Deserialize<GuildBossInfo>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_GuildData.updateGuildBossInfo(mGuildBossInfoData);
            }
            else
            {
                DebugEx.Info("CP_GUILD_BOSS_STATE_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_GUILD_BOSS_STATE_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Claims a boss damage reward. The granted items come from the reply, while the claimed reward
/// index comes from the request that was sent.
/// </summary>
public class CP_RECV_GUILD_BOSS_REWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                GuildBossReward_Request mGuildBossReward_Request = SerializerFunc.Deserialize<GuildBossReward_Request>(_MsgSend);
                ItemList_Response mItemList_Response = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);

                // Awards are shown first, and only then is the reward index marked in the guild
                // data via setBossDamageRewardInfo.
                Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(mItemList_Response);
                Singleton<DataCenter>.Ins.m_GuildData.setBossDamageRewardInfo(mGuildBossReward_Request.rewardidx);
            }
            else
            {
                DebugEx.Info("CP_RECV_GUILD_BOSS_REWARD_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_RECV_GUILD_BOSS_REWARD_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Delivers the guild damage ranking by event instead of storing it. An empty reply still
/// broadcasts an empty GuildList, so listeners get Load_Guild_Boss_Damage_Rank_Success either way.
/// </summary>
public class CP_GUILDBOSS_RANK_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                GuildList mGuildList = SerializerFunc.Deserialize<GuildList>(_MsgBuffer);
                Singleton<NotificationMG>.Ins.Broadcast<GuildList>(AllEvent.Load_Guild_Boss_Damage_Rank_Success, mGuildList);
            }
            else
            {
                GuildList mGuildList = new GuildList();
                Singleton<NotificationMG>.Ins.Broadcast<GuildList>(AllEvent.Load_Guild_Boss_Damage_Rank_Success, mGuildList);

                DebugEx.Info("CP_GUILDBOSS_RANK_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_GUILDBOSS_RANK_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Same pattern as the guild ranking, but for per-member damage. A null payload broadcasts an empty
/// BossRoleList before logging.
/// </summary>
public class CP_GUILDBOSS_MEMBER_RANK_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                BossRoleList mBossRoleList = SerializerFunc.Deserialize<BossRoleList>(_MsgBuffer);
                Singleton<NotificationMG>.Ins.Broadcast<BossRoleList>(AllEvent.Load_Member_Boss_Damage_Rank_Success, mBossRoleList);
            }
            else
            {
                BossRoleList mBossRoleList = new BossRoleList();
                Singleton<NotificationMG>.Ins.Broadcast<BossRoleList>(AllEvent.Load_Member_Boss_Damage_Rank_Success, mBossRoleList);

                DebugEx.Info("CP_GUILDBOSS_RANK_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_GUILDBOSS_RANK_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Claims contribution rewards. The request may list several reward indices, and all of them are
/// marked after the items are shown.
/// </summary>
public class CP_RECV_CONTRIBUTION_REWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                GuildContributionReward_Request mGuildContributionReward_Request = SerializerFunc.Deserialize<GuildContributionReward_Request>(_MsgSend);
                ItemList_Response mItemList_Response = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);

                Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(mItemList_Response);

                // Indices are recorded one at a time in the order sent. A duplicate index is
                // passed to addRewardedItemInContribution again.
                foreach (int _itemId in mGuildContributionReward_Request.rewardidx)
                {
                    Singleton<DataCenter>.Ins.m_GuildData.addRewardedItemInContribution(_itemId);
                }
            }
            else
            {
                DebugEx.Info("CP_RECV_CONTRIBUTION_REWARD_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_RECV_CONTRIBUTION_REWARD_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// The notification has no payload; success just switches on the red-point marker for the Apply
/// category.
/// </summary>
public class CP_NOTIFY_NEW_GUILD_APPLY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            Singleton<DataCenter>.Ins.m_GuildData.GuildRedPointNotify(GuildNotifyType.Apply, true);
        }
        else
        {
            DebugEx.Info("CP_NOTIFY_NEW_GUILD_APPLY_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Shown when the player is accepted into a guild. Confirming the alert closes the ranking and
/// create-guild panels, then reloads the role's guild data.
/// </summary>
public class CP_NOTIFY_JOIN_GUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000149), delegate
            {
                GameObject GuildRankingPanel_gobj = GameObject.Find("GuildRankingPanel(Clone)");
                GameObject CreateGuildPanel_gobj = GameObject.Find("CreateGuildPanel(Clone)");

                if (null != GuildRankingPanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildRankingPanel_gobj);
                }

                if (null != CreateGuildPanel_gobj)
                {
                    UnityEngine.Object.Destroy(CreateGuildPanel_gobj);
                }

                Singleton<GuildMG>.Ins.LoadRoleGuildData();
            }, null);
        }
        else
        {
            DebugEx.Info("CP_NOTIFY_JOIN_GUILD_Handler error :" + _usErrorcode);
        }
    }
}

/// <summary>
/// Shown when the player's guild is dismissed. Confirming the alert closes every open guild panel,
/// resets the guild red-point display and reloads the role's guild data.
/// </summary>
public class CP_NOTIFY_DISMISS_GUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000158), delegate
            {
                GameObject GuildHallPanel_gobj = GameObject.Find("GuildHallPanel(Clone)");
                GameObject GuildBossPanel_gobj = GameObject.Find("GuildBossPanel(Clone)");

                GameObject GuildBossDamageRankPanel_gobj = GameObject.Find("GuildBossDamageRankPanel(Clone)");
                GameObject GuildBossDamageRewardPanel_gobj = GameObject.Find("GuildBossDamageRewardPanel(Clone)");

                GameObject GuildBossRulePanel_gobj = GameObject.Find("GuildBossRulePanel(Clone)");
                GameObject GuildDetailPanel_gobj = GameObject.Find("GuildDetailPanel(Clone)");
                GameObject MainStorePanel_gobj = GameObject.Find("MainStorePanel(Clone)");

                GameObject EditRoleQueue_gobj = GameObject.Find("EditRoleQueue(Clone)");

                if (null != GuildHallPanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildHallPanel_gobj);
                }

                if (null != GuildBossPanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildBossPanel_gobj);
                }

                if (null != GuildBossDamageRankPanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildBossDamageRankPanel_gobj);
                }

                if (null != GuildBossDamageRewardPanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildBossDamageRewardPanel_gobj);
                }

                if (null != GuildBossRulePanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildBossRulePanel_gobj);
                }

                if (null != GuildDetailPanel_gobj)
                {
                    UnityEngine.Object.Destroy(GuildDetailPanel_gobj);
                }

                // InGuild is read inside the callback, at the moment the player confirms rather
                // than when the message arrived. The store and role-queue panels are destroyed
                // only if it is true then.
                if (null != MainStorePanel_gobj && Singleton<DataCenter>.Ins.m_GuildData.InGuild)
                {
                    UnityEngine.Object.Destroy(MainStorePanel_gobj);
                }

                if (null != EditRoleQueue_gobj && Singleton<DataCenter>.Ins.m_GuildData.InGuild)
                {
                    UnityEngine.Object.Destroy(EditRoleQueue_gobj);
                }

                // Red points are reset before the reload is requested, so any markers raised by
                // the reloaded data are not cleared afterwards.
                Singleton<DataCenter>.Ins.m_GuildData.ResetGuildRedShow();
                Singleton<GuildMG>.Ins.LoadRoleGuildData();
            }, null);
        }
        else
        {
            DebugEx.Info("CP_NOTIFY_JOIN_GUILD_Handler error :" + _usErrorcode);
        }
    }
}
