/*
 * Picks a new target for a role. Enter re-applies a current target for most configs. Execute
 * searches: the three listed config ids look for a heal target within DefenseRange. Roles with
 * DefenseRange 0 or auto seek turned off find nothing. Others search DefenseRange2 in manual play
 * and a range of 1000 in auto mode. A found target goes through SetAttackTarget, and if none is
 * found the role returns to RoleIdle.
 */
using UnityEngine;

public class RoleRefreshHatred : AIActorState 
{
	private int _targetUid;
	
	public override void Enter()
	{
        if (Actor.HasAttackTarget() && Actor.AIConfigID != 150001004 && Actor.AIConfigID != 150001006)
		{
			Actor.SetAttackTarget(Actor.AttackTargetUID);
		}
    }
	
	public override void Execute()
	{
        if (Actor.AIConfigID == 150001004 || Actor.AIConfigID == 150001006 || Actor.AIConfigID == 150002004)//处理HERO系列AI
		{
			_targetUid = PreDecitionLogic.FindHealTarget(Actor.UID,Actor.AIConfigData.DefenseRange);
		}
		else if(Actor.AIConfigData.DefenseRange == 0 || !((AIRole)Actor).IsEnableAutoSeekEnemy)
		{
            _targetUid = 0;
		}
		else
		{
			if (!Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode)
			{
				_targetUid = PreDecitionLogic.FindTargetInRange(Actor.UID, Actor.AIConfigData.DefenseRange2);
			}
			else
			{
				_targetUid = PreDecitionLogic.FindTargetInRange(Actor.UID, 1000);
			}
		}
		if(_targetUid != 0)
		{
			Actor.SetAttackTarget(_targetUid);
		}
		else
		{ 
            Actor.StateMachine.ChangeState(new RoleIdle());
        }
    }

    public override void  Exit ()
	{

	}

}
