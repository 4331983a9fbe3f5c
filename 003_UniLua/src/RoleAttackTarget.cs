/*
 * Per-frame checks while a role attacks. Off screen, it heads back on screen. A missing, zero or
 * dead target sends it to RoleIdle. Every 0.5 seconds it samples the animation name and, after two
 * idle samples in a row, switches to RoleRefreshHatred. For the two listed config ids, the state
 * also ends after AttackLastTime, which AIRole sets to 4 seconds, and goes idle for 1 second.
 */
using UnityEngine;

public class RoleAttackTarget : AIActorState
{
	
	private float TargetRefreshTime = 0.5f;

    private int IdleCount = 0;

	public float AttackLastTime;
	
	public RoleAttackTarget ()
	{
	}
	
	public override void Enter ()
	{
	}
	
	public override void Execute ()
	{
		// No return follows, so the checks below still run on this frame.
		if 	(!PreDecitionLogic.IsActorInScreen(Actor.UID))
		{
			RoleMoveBackToScreen state = new RoleMoveBackToScreen();
			Actor.StateMachine.ChangeState(state);
		}
		
		if(Actor.AIConfigID == 150001004 || Actor.AIConfigID == 150001006)
		{
			AttackLastTime -=Time.deltaTime;
			if(AttackLastTime<=0)
            {
                RoleIdle idle = new RoleIdle();
                idle.IdleDuration = 1f;
                Actor.StateMachine.ChangeState(idle);
			}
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
		
		TargetRefreshTime -= Time.deltaTime;
        if (TargetRefreshTime <= 0 && Actor.ActorAnimator != null)
		{
            TargetRefreshTime = 0.5f;
            if (Actor.ActorAnimator.currentAnimName.Contains("idle"))
            {
                IdleCount++;
            }
            else
            {
                IdleCount = 0;
            }
            // Two idle samples in a row mean about a second without an attack animation.
            if (IdleCount >= 2)
            {
                Actor.StateMachine.ChangeState(new RoleRefreshHatred());
                return;
            }
        }
    }
	
	public override void Exit ()
	{

	}

}
