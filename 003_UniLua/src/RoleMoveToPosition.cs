/*
 * Moves a role to DestPos, which must be set before Enter. Melee roles drop their target first,
 * and ranged ones keep it. When the move finishes, the role idles for AiCD milliseconds, so 1500
 * gives 1.5 seconds.
 */
using UnityEngine;

public class RoleMoveToPosition : AIActorState
{
	public RoleMoveToPosition()
	{
	}
	
	
    public Vector3 DestPos
    {
        get;
        set;
    }

    public override void Enter()
    {
		
		if(!PreDecitionLogic.IsRangedAttacker(Actor.UID))
		{
			((AIRole)Actor).ResetAttackTarget();
		}
		Singleton<AIMG>.Ins.SendActorMoveResponse(this.Actor.UID, DestPos, OnActionFinished);
    }
	
	public override void Execute()
	{
	}
	
	public override void Exit ()
	{
		
	}

	public void OnActionFinished()
	{
		RoleIdle idle = new RoleIdle();
		float value = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AiCD").Value);
		 idle.IdleDuration = value / 1000;
		Actor.StateMachine.ChangeState(idle);
	}
	
	
}
