using System;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// The server's clock: getSrvTime asks the server for its time, and getCurrentTime adds the time
/// run since that answer. Until the first answer the local clock stands in.
/// </summary>
public class TimeMG
{
    private static TimeMG m_Ins;

    private int m_SrvTime;
    private float m_SyncTime;

    public static TimeMG Instance()
    {
        if (m_Ins == null)
        {
            m_Ins = new TimeMG();
            m_Ins.m_SrvTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            m_Ins.m_SyncTime = Time.realtimeSinceStartup;
            m_Ins.getSrvTime();
        }
        return m_Ins;
    }

    public void getSrvTime()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_SERVER_TIME, OnSrvTime);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_SERVER_TIME, null);
    }

    private void OnSrvTime(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_SERVER_TIME, OnSrvTime);
        byte[] data = (byte[])EventData.Second(_EventData);
        if ((ushort)EventData.First(_EventData) != 0 || data == null)
        {
            DebugEx.Error("getSrvTime return error: " + EventData.First(_EventData));
            return;
        }
        m_SrvTime = SerializerFunc.Deserialize<ClientProtocol.HeartBeat_Response>(data).time;
        m_SyncTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Seconds since 1970 on the server's clock.
    /// </summary>
    public int getCurrentTime()
    {
        return m_SrvTime + (int)(Time.realtimeSinceStartup - m_SyncTime);
    }
}
