/*
 * Drives the client side of a timed boss event by sending requests to the main server and caching
 * the decoded replies in the shared world-boss data on DataCenter. Each query registers its
 * response handler before sending, and each handler unregisters itself first, so it runs once per
 * request. In every handler, a nonzero return code or a null payload ends it before the cache is
 * touched. The panel, ranking and result screens open only from handlers, after their data is
 * stored. The enter and result requests read templateidx from the cached boss info, so that info
 * must be loaded first.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class WorldBossMG : Singleton<WorldBossMG>
{
    public WorldBossMG()
    {

    }

    /// <summary>
    /// Boss info is reloaded only when none is cached or the current server time lies outside its
    /// window; e.g. with starttime 1000, endtime 2000 and now 2500 it reloads. The self-role query
    /// is always sent, and its handler opens the panel, so the panel can appear before the reload
    /// reply arrives.
    /// </summary>
    public void ShowWorldBossPanel()
    {
        int nowTime = TimeMG.Instance().getCurrentTime();
        if (null == Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo ||
            (nowTime < Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime ||
             nowTime > Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime))
        {
            EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_WORLDBOSS, ResponseShowWorldBossPanel);
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_WORLDBOSS, null);
        }

        QuerySelfWorldBoss();
    }

    /// <summary>
    /// Separate handler for the reload issued by ShowWorldBossPanel; it drops its own registration
    /// and hands parsing to ResponseStartTime.
    /// </summary>
    private void ResponseShowWorldBossPanel(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_WORLDBOSS, ResponseShowWorldBossPanel);
        ResponseStartTime(_Obj);
    }

    public void QuerySelfWorldBoss()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_SELF_WORLDBOSS, ResponseSelfWorldBoss);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_SELF_WORLDBOSS, null);
    }

    private void ResponseSelfWorldBoss(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_SELF_WORLDBOSS, ResponseSelfWorldBoss);
        // The first element of the event data is the return code; only zero continues, anything
        // else leaves the cached role untouched and the panel closed.
        ushort nRet = (ushort)EventData.First(_Obj);
        if (nRet != 0)
        {
            return;
        }

        byte[] data = (byte[])EventData.Second(_Obj);
        if (data == null)
        {
            return;
        }

        // The role record is stored before the panel opens because the panel's challenge counter
        // reads its count.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole = SerializerFunc.Deserialize<WorldBossRole>(data);

        UiFactory.Ins.ShowUI(UiPrefabName.WorldBossPanel, false, true, UIEffectType.PopOut, true);
    }

    public void QueryStartTime()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_WORLDBOSS, ResponseStartTime);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_WORLDBOSS, null);
    }

    private void ResponseStartTime(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_WORLDBOSS, ResponseStartTime);
        ushort nRet = (ushort)EventData.First(_Obj);
        if (nRet != 0)
        {
            return;
        }

        byte[] data = (byte[])EventData.Second(_Obj);
        if(data == null)
        {
            return;
        }

        // Replaces any cached info; the panel's Update picks up the new window on its next frame.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo = SerializerFunc.Deserialize<WorldBossInfo>(data);
    }

    public void QueryRanking()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RANK_WORLDBOSS, ResponseRanking);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_RANK_WORLDBOSS, null);        
    }

    private void ResponseRanking(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RANK_WORLDBOSS, ResponseRanking);

        ushort nRet = (ushort)EventData.First(_Obj);
        if (nRet != 0)
        {
            return;
        }

        byte[] data = (byte[])EventData.Second(_Obj);
        // Unlike the other handlers, an empty ranking payload raises a pop-up alert (message
        // 210100106) instead of failing silently.
        if (data == null)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, 
                                                       GameAlertType.kPopNormal, 
                                                       MsgAlertType.kMsgSecondAlert, 
                                                       new CombatEventData(210100106), 
                                                       null, null);
            return;
        }

        // Stored before the ranking screen opens because WorldBossRanking builds its rows from
        // this list in Start.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_BossRoleList = SerializerFunc.Deserialize<BossRoleList>(data);

        UiFactory.Ins.ShowUI(UiPrefabName.WorldBossRanking, false, true, UIEffectType.PopOut, true);
    }

    public void QueryEnterWorldBoss()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_WORLDBOSS, ResponseEnterWorldBoss);
        TemplateIdx_Request param = new TemplateIdx_Request();
        // Requires m_WorldBossInfo to be non-null, since its template index is sent with the
        // request.
        param.templateidx = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.templateidx;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ENTER_WORLDBOSS, param);  
    }
    private void ResponseEnterWorldBoss(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ENTER_WORLDBOSS, ResponseEnterWorldBoss);
        ushort nRet = (ushort)EventData.First(_Obj);
        if (nRet != 0)
        {
            // Only return codes 11093 and 11092 produce an alert, each with its own message; other
            // failures return silently.
            if (nRet == 11093)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, 
                                                           GameAlertType.kPopNormal, 
                                                           MsgAlertType.kMsgSecondAlert, 
                                                           new CombatEventData(210100108), 
                                                           null, null);
            }
            else if (nRet == 11092)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, 
                                                           GameAlertType.kPopNormal, 
                                                           MsgAlertType.kMsgSecondAlert, 
                                                           new CombatEventData(210100107), 
                                                           null, null);
            }            
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        if(data == null)
        {
            return;
        }
        // A successful entry returns fresh boss info, which replaces the cache before listeners of
        // Start_World_Boss_Level_Btn are notified.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo = SerializerFunc.Deserialize<WorldBossInfo>(data);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_World_Boss_Level_Btn);
    }
    /// <summary>
    /// _HP is sent as the total damage together with the cached template index, so the boss info
    /// must still be loaded.
    /// </summary>
    public void QueryWorldBossResult(int _HP)
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RESULT_WORLDBOSS, ResponseWorldBossResult);
        BossResult_Request param = new BossResult_Request();
        param.totaldamage = _HP;
        param.templateidx = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.templateidx;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_RESULT_WORLDBOSS, param);  
    }
    private void ResponseWorldBossResult(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RESULT_WORLDBOSS, ResponseWorldBossResult);
        ushort nRet = (ushort)EventData.First(_Obj);
        if (nRet != 0)
        {
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        if(data == null)
        {
            return;
        }
        // The reward list is cached before the result panel opens, because that panel's coroutine
        // reads it to build the reward slots.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_BossResult = SerializerFunc.Deserialize<ItemList_Response>(data);
        UiFactory.Ins.ShowModelessUI(UiPrefabName.WorldBossResultCalculatePanel, false, UIEffectType.None);
    }
}
