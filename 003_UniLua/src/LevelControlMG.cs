using System;
using System.Collections.Generic;
using Net;

/// <summary>
/// The level panel and the player's level progress on the server: the load the main menu waits
/// for, level resets and the floors' star rewards; its LevelLogic turns the screens' starts into levels.
/// </summary>
public class LevelControlMG : ILevelControl
{
    private GetStarRewardDataCallBack m_StarRewardDataCallBack;
    private LevelLogic m_LevelLogic = new LevelLogic();

    public static LevelControlMG Initialize()
    {
        LevelControlMG control = new LevelControlMG();
        control.m_LevelLogic.Init();
        return control;
    }

    public void ShowLevelPanel()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false, false, UIEffectType.None);
    }

    public void Dispose()
    {
        m_StarRewardDataCallBack = null;
        m_LevelLogic.Dispose();
    }

    public void ResetOneLevel(int levelid, Action<bool> deleReset)
    {
        EventMG.EventFunc onReset = null;
        onReset = data =>
        {
            EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_TOWER_RESET, onReset);
            deleReset((ushort)EventData.First(data) == 0);
        };
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_TOWER_RESET, onReset);
        Cmd.TowerIdx_Request request = new Cmd.TowerIdx_Request();
        request.toweridx = levelid;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TOWER_RESET, request);
    }

    /// <summary>
    /// The level progress is one of the loads the main menu waits for.
    /// </summary>
    public void synchronizeWithServer()
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_LEVEL, OnLevelsLoaded);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_LEVEL, null);
    }

    // The levels passed (TowerList_Response: each with its stars and today's tries) open those after them.
    private void OnLevelsLoaded(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_LEVEL, OnLevelsLoaded);
        byte[] body = (byte[])EventData.Second(_EventData);
        if ((ushort)EventData.First(_EventData) == 0 && body != null)
        {
            LevelData levelData = Singleton<DataCenter>.Ins.m_LevelData;
            List<int> passed = new List<int>();
            foreach (Cmd.TowerLevel level in ProtoBuf.SerializerFunc.Deserialize<Cmd.TowerList_Response>(body).list)
            {
                LevelInfo info;
                if (levelData.levelInfos.TryGetValue(level.toweridx, out info))
                {
                    info.Rank = level.star;
                    info.TriedTime = level.times;
                    info.isPassed = true;
                    info.isLocked = false;
                    passed.Add(level.toweridx);
                }
            }
            levelData.unlockLevelByInitialization(passed);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
    }

    public GetStarRewardDataCallBack getStarRewardDataCallBack()
    {
        return m_StarRewardDataCallBack;
    }

    public void GetFloorStarRewardData(List<int> floorIdList, GetStarRewardDataCallBack callback)
    {
        foreach (int floorId in floorIdList)
        {
            GetFloorStarRewardData(floorId, callback);
        }
    }

    /// <summary>
    /// The star rewards of a floor are those LevelData.StarRewardData holds for it (none when missing).
    /// </summary>
    public void GetFloorStarRewardData(int floorId, GetStarRewardDataCallBack callback)
    {
        m_StarRewardDataCallBack = callback;
        List<int> rewards;
        if (!Singleton<DataCenter>.Ins.m_LevelData.StarRewardData.TryGetValue(floorId, out rewards))
        {
            rewards = new List<int>();
        }
        callback(rewards, floorId);
    }

    public void GetFloorStarRewardResult(int floorId, int rewardIdx, GetStarRewardResultCallBack callback)
    {
        // No server message carries a floor's star reward yet.
        DebugEx.Warn("GetFloorStarRewardResult: no reward for floor " + floorId + " index " + rewardIdx);
    }

    public void SetLevelLeaveMsg(string _Msg)
    {
        m_LevelLogic.SetLevelLeaveMsg(_Msg);
    }
}
