/*
 * Global monster state that casts the configured StartAction skill at the current attack target,
 * both on Enter and on Exit. With StartRule 2, each cast also restarts the MonsterGlobalSkillCD
 * cycle when that global state is present. Rule 3 casts without touching that cooldown, and any
 * other value does nothing.
 */
using UnityEngine;


public class MonsterGlobalAttackStartEnd : AIActorState
{
	public override void Enter ()
	{
		//攻击开始
		if(Actor.AIConfigData.StartRule == 2)
		{
			Actor.CastSkillToTarget(Actor.AIConfigData.StartAction, Actor.AttackTargetUID);
			MonsterGlobalSkillCD skillCD = (MonsterGlobalSkillCD)Actor.StateMachine.CheckHasGlobalState(new MonsterGlobalSkillCD());
			// If there is a null result, no skill-cooldown state is active, and the reset is
			// skipped.
			if(skillCD != null)
			{
				skillCD.RestSkillCD();
			}
		}
		else if(Actor.AIConfigData.StartRule == 3)
		{
			Actor.CastSkillToTarget(Actor.AIConfigData.StartAction, Actor.AttackTargetUID);
		}
	}
	
	public override void Execute ()
	{
	}
	
	public override void Exit ()
	{
		if(Actor.AIConfigData.StartRule == 2)
		{
			Actor.CastSkillToTarget(Actor.AIConfigData.StartAction, Actor.AttackTargetUID);
			MonsterGlobalSkillCD skillCD = (MonsterGlobalSkillCD)Actor.StateMachine.CheckHasGlobalState(new MonsterGlobalSkillCD());
			if(skillCD != null)
			{
				skillCD.RestSkillCD();
			}
		}
		else if(Actor.AIConfigData.StartRule == 3)
		{
			Actor.CastSkillToTarget(Actor.AIConfigData.StartAction, Actor.AttackTargetUID);
		}
	}
}
