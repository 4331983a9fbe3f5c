using Cmd;
using Net;
using UnityEngine;

/// <summary>
/// The normal level's end: its last monster dead wins, its last hero dead loses; the result goes to the
/// server (CP_TOWER_RESULT; an arcade floor's and the world boss's through their managers), whose answer (the
/// rewards) brings the result screen; leaving goes back to the menu.
/// </summary>
public class LevelWinOrLoseLogic : iCombatLogic
{
    // The Sound row of the failure's music.
    private const int c_FailureSound = 330000010;

    // The server has answered the result.
    public bool isreturnedinfo;

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        CombatData combatData = Singleton<DataCenter>.Ins.m_CombatData;
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                if (!combatData.isEnd && combatData.m_PlayerActorIds.Contains(targetid) && !combatData.m_PlayerActorIds.Exists(ActorUtility.IsActorAlive))
                {
                    combatData.isEnd = true;
                    SendEventToLogic(CombatEvent.Level_Failed, targetid, null);
                }
                return true;
            case CombatEvent.Level_Last_Monster_Die:
                if (!combatData.isWon)
                {
                    combatData.isEnd = true;
                    PlayerWon();
                }
                return true;
            case CombatEvent.Level_Failed:
                PlayerFailed();
                return true;
            case CombatEvent.Network_Received_Level_result:
                isreturnedinfo = true;
                if (combatData.isWon)
                {
                    Singleton<NotificationMG>.Ins.Broadcast<int, int, bool>(AllEvent.Finish_One_Level, combatData.m_LevelConfig.ID, combatData.rank, true);
                    startReward();
                }
                else
                {
                    playFailureMusic();
                }
                return true;
            case CombatEvent.Leave_Level:
                Singleton<GameStateMG>.Ins.switchToGameState(GameState.MENU_STATE, LeaveMsg(combatData.m_Mode));
                return true;
        }
        return false;
    }

    protected void SendEventToCombat(CombatEvent eventName)
    {
        SendEventToCombat(eventName, 0, null);
    }

    // The fight stops: no AI acts and nothing waits to be called.
    public void _StopAllEvent()
    {
        CancelInvoke();
        Singleton<AIMG>.Ins.EnableAllAI(false);
    }

    // The stars: 3 less one for each of the player's heroes dead, at least 1; none for a loss.
    public void CalculRank()
    {
        CombatData combatData = Singleton<DataCenter>.Ins.m_CombatData;
        int dead = combatData.m_PlayerActorIds.FindAll(uid => !ActorUtility.IsActorAlive(uid)).Count;
        combatData.rank = dead >= combatData.m_PlayerActorIds.Count ? 0 : Mathf.Max(1, 3 - dead);
    }

    // The failure's music and its screen.
    public void playFailureMusic()
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(c_FailureSound).SoundPath, false);
        SendEventToCombat(CombatEvent.UI_Show_Lose_Panel);
    }

    // The rewards the server gave, on the result screen.
    public void startReward()
    {
        SendEventToCombat(CombatEvent.UI_Show_Win_Panel);
    }

    private void PlayerWon()
    {
        Singleton<DataCenter>.Ins.m_CombatData.isWon = true;
        EndFight(COMBATRESULT.Win);
    }

    private void PlayerFailed()
    {
        Singleton<DataCenter>.Ins.m_CombatData.isWon = false;
        EndFight(COMBATRESULT.Lose);
    }

    private void EndFight(COMBATRESULT result)
    {
        CombatData combatData = Singleton<DataCenter>.Ins.m_CombatData;
        _StopAllEvent();
        SendEventToCombat(CombatEvent.Role_Controller_Disable);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI);
        CalculRank();
        if (combatData.m_Mode == LevelMode.Arcade)
        {
            // An arcade floor's result goes to the arcade, whose answer is the run's reward.
            Singleton<ArcadeMG>.Ins.RequestArcadeResult(result == COMBATRESULT.Win, false);
            return;
        }
        if (combatData.m_Mode == LevelMode.WorldBoss)
        {
            // The world boss's result is the damage the heroes dealt (their hits' sum is negative); its answer
            // shows the result screen.
            int damage = 0;
            foreach (int uid in combatData.m_PlayerActorIds)
            {
                damage -= combatData.m_CombatActorDatas[uid]._DamageValue;
            }
            Singleton<DataCenter>.Ins.m_WorldBossData.m_iHurtValue = damage;
            Singleton<WorldBossMG>.Ins.QueryWorldBossResult(damage);
            return;
        }
        TowerResult_Request request = new TowerResult_Request();
        request.toweridx = combatData.m_LevelConfig.ID;
        request.result = (int)result;
        request.appraise = combatData.rank;
        request.costtime = combatData.secondUsed;
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_TOWER_RESULT, OnResult);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<TowerResult_Request>(NetProtocol.CP_TOWER_RESULT, request);
    }

    // The answer carries the rewards (ItemList_Response); a refused result shows nothing.
    private void OnResult(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_TOWER_RESULT, OnResult);
        ushort errorCode = (ushort)EventData.First(_EventData);
        if (errorCode != NetError.Ret_Success)
        {
            DebugEx.Error("Level result refused: " + errorCode);
            return;
        }
        byte[] body = (byte[])EventData.Second(_EventData);
        Singleton<DataCenter>.Ins.m_CombatData.rewardItem = body == null ? new System.Collections.Generic.List<ItemData_Response>() : ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(body).list;
        SendEventToLogic(CombatEvent.Network_Received_Level_result, 0, null);
    }

    public static string LeaveMsg(LevelMode mode)
    {
        switch (mode)
        {
            case LevelMode.Normal:
            case LevelMode.Elite:
            case LevelMode.Legend:
                return BattleLeaveMsg.Level_Finish;
            case LevelMode.Arcade:
                return BattleLeaveMsg.Arcade_Level_Finish;
            case LevelMode.Challenge:
                return BattleLeaveMsg.Challenge_Level_Finish;
            case LevelMode.Yuanzheng:
                return BattleLeaveMsg.Yuanzheng_Level_Finish;
            case LevelMode.FriendChallange:
                return BattleLeaveMsg.Friend_Level_Finish;
            case LevelMode.GuildBoss:
                return BattleLeaveMsg.GuildBoss_Level_Finish;
        }
        return BattleLeaveMsg.Default;
    }
}
