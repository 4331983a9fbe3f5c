/*
 * Decides the win or loss outcome in friend battles. On each actor death it asks FriendMG for the
 * current result: a loss raises Level_Failed, whose case here calls PlayerFailed, and a win calls
 * PlayerWon. Both paths stop events, disable control, hide the UI, compute the rank and send a
 * FriendPvPResult_Request. When the network result arrives, a loss plays the failure music and a
 * win shows the win panel.
 */
using UnityEngine;
using Cmd;

public class LevelWinOrLoseFriendLogic : LevelWinOrLoseLogic
{
    // A reference of CombatData. Use it carefully.
    private CombatData combatData;

    public static LevelWinOrLoseFriendLogic CreateLevelStateWorldFriendLogic()
    {
        GameObject logicGO = GameObject.Find("LevelWinOrLoseFriendLogic");
        if (logicGO == null)
        {
            logicGO = new GameObject("LevelWinOrLoseFriendLogic");
        }
        LevelWinOrLoseFriendLogic logic = logicGO.AddComponent<LevelWinOrLoseFriendLogic>();
        return logic;
    }

    override public bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (combatData == null)
        {
            combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }

        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                {
                    // If the result is neither a loss nor a win, a death changes nothing.
                    if (Singleton<FriendMG>.Ins.currentBattleResult() == COMBATRESULT.Lose)
                    {
                        combatData.isEnd = true;

                        // Level_Failed goes to the logic side. The Level_Failed case in this
                        // method zeroes the countdown and calls PlayerFailed.
                        SendEventToLogic(CombatEvent.Level_Failed, targetid, null);
                    }
                    else if (Singleton<FriendMG>.Ins.currentBattleResult() == COMBATRESULT.Win)
                    {
                        combatData.isEnd = true;   
                        PlayerWon();
                    }
                }
                break;
            case CombatEvent.Player_Enter_Room:
                // Auto mode is turned on when the player enters the room. PlayerFailed and
                // PlayerWon turn it off again.
                Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = true;
                break;
            case CombatEvent.Network_Received_Level_result:
                {
                    if (Singleton<FriendMG>.Ins.currentBattleResult() == COMBATRESULT.Lose)
                    {
                        _StopAllEvent();
                        playFailureMusic();
                    }
                    else if (Singleton<FriendMG>.Ins.currentBattleResult() == COMBATRESULT.Win)
                    {
                        CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Win_Panel, null, null, null);
                    }
                }
                break;
            case CombatEvent.Leave_Level:
                break;

            case CombatEvent.Level_Failed:
                Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = 0;
                PlayerFailed();
                break;
            case CombatEvent.Level_Last_Monster_Die:
                break;
            // Events not handled above go to the base win/lose logic.
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }

    // Use this for initialization
    void Start()
    {
        // The countdown always comes from the time limit of the single level key written here.
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(130021001).TimeLimit;
    }

    protected void PlayerFailed()
    {
        _StopAllEvent();

        SendEventToCombat(CombatEvent.Level_Failed);

        SendEventToCombat(CombatEvent.Role_Controller_Disable);

        SendEventToCombat(CombatEvent.UI_Hide_AllUI);


        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
        // CalculRank must run before the request is built, because appraise reads combatData.rank.
        CalculRank();
        FriendPvPResult_Request request = new FriendPvPResult_Request();
        request.result = (int)Singleton<FriendMG>.Ins.currentBattleResult();
        request.appraise = (int)combatData.rank;
        request.targetuid = Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.PlayerId;
        request.costtime = combatData.secondUsed;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<FriendPvPResult_Request>(Net.NetProtocol.CP_FRIEND_PVP_RESULT, request);

        // isWon is set only after the result has been sent.
        combatData.isWon = false;        
    }

    /// <summary>
    /// Unlike PlayerFailed, this does not send Level_Failed to combat. It is virtual, so subclasses
    /// can change the win flow.
    /// </summary>
    protected virtual void PlayerWon()
    {
        _StopAllEvent();

        SendEventToCombat(CombatEvent.Role_Controller_Disable);

        SendEventToCombat(CombatEvent.UI_Hide_AllUI);

        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
        CalculRank();
        FriendPvPResult_Request request = new FriendPvPResult_Request();
        request.result = (int)Singleton<FriendMG>.Ins.currentBattleResult();
        request.appraise = (int)combatData.rank;
        request.targetuid = Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.PlayerId;
        request.costtime = combatData.secondUsed;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<FriendPvPResult_Request>(Net.NetProtocol.CP_FRIEND_PVP_RESULT, request);

        combatData.isWon = true;
    }
}
