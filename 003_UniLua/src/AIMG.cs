using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The combat's AIs by actor uid, run each frame; their decisions go to the actors (CombatSystem) and their
/// casts to the level's logic.
/// </summary>
public class AIMG
{
    public static Dictionary<int, AIActor> ListOfAI = new Dictionary<int, AIActor>();

    // One frame of every AI whose actor is alive.
    public void Update()
    {
        foreach (AIActor ai in new List<AIActor>(ListOfAI.Values))
        {
            if (ListOfAI.ContainsKey(ai.UID) && ActorUtility.IsActorAlive(ai.UID))
            {
                ai.StateMachine.Update();
            }
        }
    }

    // The dead actor's AI stops, and those that fought it look for another target.
    public void OnActorDie(int uid)
    {
        ListOfAI.Remove(uid);
        foreach (AIActor ai in new List<AIActor>(ListOfAI.Values))
        {
            if (ai.AttackTargetUID == uid)
            {
                ai.AttackTargetDead();
            }
        }
    }

    public void EnableAllAI(bool isEnable)
    {
        foreach (AIActor ai in new List<AIActor>(ListOfAI.Values))
        {
            ai.EnableAI(isEnable);
        }
    }

    public void SendSkillCastResponse(int actorID, int targetID, int skillID)
    {
        CombatEventData ed = new CombatEventData(targetID, skillID);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Cast_Skill, actorID, ed, null);
    }

    public void SendActorIdleResponse(int actorID)
    {
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_Action_Idle, actorID, null, null);
    }

    // The actor walks to the place; onFinish is told when it is there.
    public void SendActorMoveResponse(int actorID, Vector3 pos, delEventFinished onFinish = null)
    {
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_Action_Move, actorID, pos, onFinish);
    }

    // The actor goes to one of the target's attack places and attacks from there.
    public void SendActorChaseResponse(int actorID, int targetID)
    {
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_Action_Chase, actorID, targetID);
    }

    // The actor attacks the target from where it stands.
    public void SendActorAttackResponse(int actorID, int targetID)
    {
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_Action_Attack, actorID, targetID);
    }

    // After a cast the team's other AIs hold back their own for the public cooldown (plus extra seconds).
    public void AddPublicSkillCD(int team, float extra)
    {
        foreach (AIActor ai in ListOfAI.Values)
        {
            if (ai.ActorInfor._Team == team && ai.StateMachine.CheckHasGlobalState(new RoleGlobalPublicSkillCD()) == null)
            {
                RoleGlobalPublicSkillCD publicCD = new RoleGlobalPublicSkillCD();
                publicCD.PublicCDDuration += extra;
                ai.StateMachine.AddGlobalState(publicCD);
            }
        }
    }
}
