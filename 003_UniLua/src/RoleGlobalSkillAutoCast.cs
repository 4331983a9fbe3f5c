/*
 * Global role state that, in the player's auto mode and while the AI is enabled, casts skills from
 * the actor's cooldown list without input. Each frame it lowers every skill's start delay. It
 * casts a skill once its start delay is over, it was not cast within its cooldown minus 2 seconds,
 * SkillCDCount is zero or less, and no public cooldown state is present. CastSkill lets SkillLogic
 * adjust caster and target, sends the cast to the logic side and adds a public cooldown for the
 * actor's team.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleGlobalSkillAutoCast : AIActorState
{

    public override void Enter()
    {
    }

    public override void Execute()
    {
        if (!Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode)
        {
            return;
        }

        if (!Actor.IsEnable)
        {
            return;
        }

        List<SkillCDData> skillCDList = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[Actor.UID]._SkillCDList;
        for (int i = 0; i < skillCDList.Count; i++)
        {
            skillCDList[i].skillStartCD -= Time.deltaTime;
            // For example, SkillCD 10 and a cast at time 100 skip the skill until time 108. A
            // timestamp of 0 or less counts as never cast.
            if (Mathf.Abs(Time.time - skillCDList[i].LastSkillCastTimeStamp) < skillCDList[i].SkillCD - 2 && skillCDList[i].LastSkillCastTimeStamp > 0)
            {
                continue;
            }

            if (skillCDList[i].skillStartCD > 0)
            {
                continue;
            }

            if (skillCDList[i].SkillCDCount <= 0 && Actor.StateMachine.CheckHasGlobalState(new RoleGlobalPublicSkillCD()) == null)
            {
                CastSkill(skillCDList[i].SkillId);
            }
        }
    }

    public override void Exit()
    {
    }

    private void CastSkill(int SkillId)
    {
        int targetID = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID]._TargetUID;
        int casterID = this.Actor.UID;
        // A false result skips the cast, and the caster ID it may change is the one that is
        // checked and sent.
        if (SkillLogic.CheckAndAdjustSkillTarget(SkillId, ref casterID, ref targetID))
        {
            if (PreDecitionLogic.CanCastSkill(casterID))
            {
                // This skill is cast only when FindReviveTarget returns a nonzero target.
                if (SkillId == 140055003 && PreDecitionLogic.FindReviveTarget(this.Actor.UID) == 0)
                {
                    return;
                }
                CombatEventData ed = new CombatEventData(targetID, SkillId);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Cast_Skill, casterID, ed);
				Singleton<AIMG>.Ins.AddPublicSkillCD(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID]._Team , 0);
            }
        }
    }
}
