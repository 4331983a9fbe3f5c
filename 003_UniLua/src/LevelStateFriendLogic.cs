/*
 * Handles level-state events in friend battles. The factory reuses a GameObject with a fixed name,
 * or creates one, and adds this component to it. OnRecvEvent disables role control when a player
 * enters the room and reports each actor death to FriendMG; it returns false in every case.
 */
using UnityEngine;
using Cmd;

public class LevelStateFriendLogic : LevelStatLogic
{
    public static LevelStateFriendLogic CreateLevelStatFriendLogic()
    {
        GameObject logicGO = GameObject.Find("LevelStateFriendLogic");
        if (logicGO == null)
        {
            logicGO = new GameObject("LevelStateFriendLogic");
        }
        LevelStateFriendLogic logic = logicGO.AddComponent<LevelStateFriendLogic>();
        return logic;
    }

    override public bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        // The combat data reference is cached on the first event.
        if (_combatData == null)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }

        switch (eventName)
        {
            case CombatEvent.Player_Enter_Room:
                CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null, null, null);
                break;
            case CombatEvent.Actor_Action_Die:
                Singleton<FriendMG>.Ins.OnActorDie(targetid);
                break;
            case CombatEvent.Level_Arena_Start_Next_Combat:
                break;
        }
        return false;
    }
}
