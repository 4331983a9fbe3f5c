/*
 * Active while a role follows a target chosen by client input, and it sends no movement itself.
 * Each frame it sends an off-screen role back on screen. It returns to RoleIdle when the target is
 * zero, missing from combat data or dead.
 */
using UnityEngine;

public class RoleTraceTarget : AIActorState
{

	public RoleTraceTarget()
	{

	}

	public override void Enter ()
	{
	}
	
	public override void Execute ()
	{
		
		// No return follows, so the target checks still run on this frame.
		if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
		{
			RoleMoveBackToScreen state = new RoleMoveBackToScreen();
			Actor.StateMachine.ChangeState(state);
		}
		
		if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(Actor.AttackTargetUID))
        {
			Actor.StateMachine.ChangeState(new RoleIdle()); 
            return;
        }
        else
        {
			if (Actor.AttackTargetUID == 0)
			{
				Actor.StateMachine.ChangeState(new RoleIdle()); 
				return;
			}
			if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[Actor.AttackTargetUID]._State.IsState(ActorStateType.Dead))
			{
				Actor.StateMachine.ChangeState(new RoleIdle());
				return;
			}
        }
    }

    public override void Exit ()
	{
		
	}

}
