/// <summary>
/// Runs a hero actor's AI through a state machine of role states. EnableAI switches between
/// RoleIdle and RoleWhite, SetAttackTarget records a target and enters RoleAttackTarget, and client
/// move requests enter RoleTraceTarget or RoleMoveToPosition. Two global states, a public skill
/// cooldown and skill auto-cast, run alongside the current state. Being hit can pull an idle role
/// with no target into a fight with its attacker.
/// </summary>
public class AIRole:AIActor
{
    public float FightBackCD=0;
    public bool IsEnableAutoSeekEnemy = true;
	
	public AIRole(int uid , bool isenable)
		:base(uid,isenable)
	{
        IsHero = true;
	}

	public override void initCurrentState(bool isEnable)
	{
		// The starting state comes from EnableAI: RoleIdle when enabled, RoleWhite when disabled.
		EnableAI(isEnable);
	}
	
	public override void initGlobalStates()
	{
		base.initGlobalStates();
		RoleGlobalPublicSkillCD publicSkillCD = new RoleGlobalPublicSkillCD();
		// The constructor reads a duration from settings, and this line replaces it with 6 seconds
		// before Enter randomises it.
		publicSkillCD.PublicCDDuration = 6.0f;
		this.StateMachine.AddGlobalState(publicSkillCD);


		this.StateMachine.AddGlobalState(new RoleGlobalSkillAutoCast());
	}

	public override void EnableAI(bool isEnable)
	{
		base.EnableAI(isEnable);
		if (isEnable)
		{
			this.StateMachine.ChangeState(new RoleIdle());
		}
		else
		{
			StateMachine.ChangeState(new RoleWhite());
		}
	}

	public override void SetAttackTarget(int targetUid,bool IsPlayerControll = false )
	{
		if(!IsEnable)
		{
			StateMachine.ChangeState(new RoleWhite());
			return;
		}
		if(!PreDecitionLogic.CanAttack(UID) || targetUid <= 0)
		{
			StateMachine.ChangeState(new RoleIdle());
			return;
		}

		this.AttackTargetUID = targetUid;

		RoleAttackTarget attackTargetState = new RoleAttackTarget();
		attackTargetState.AttackLastTime = 4.0f;
		this.StateMachine.ChangeState(attackTargetState);

		// Melee actors get a chase response to close the distance, and ranged actors get an attack
		// response at once.
		if (!PreDecitionLogic.IsRangedAttacker(ActorInfor._Uid))
		{
			Singleton<AIMG>.Ins.SendActorChaseResponse(ActorInfor._Uid, targetUid);
		}
		else
		{
			Singleton<AIMG>.Ins.SendActorAttackResponse(ActorInfor._Uid, targetUid);
		}

	}

	public override void Attacked(int attackerUId, float dammage)
	{
		base.Attacked(attackerUId,dammage);

		// Any nonzero result from IsSameTeamActor counts as an ally, so hits from allies or from
		// the current target change nothing.
		if(ActorUtility.IsSameTeamActor(this.UID , attackerUId) != 0 || AttackTargetUID == attackerUId)
		{
			return;
		}

		if(AIConfigData.Counter == 1)
		{
			//the role only can be attacked.
			return;
		}

		// Only an idle role with no target fights back.
		if(StateMachine.IsInState(new RoleIdle()) && !this.HasAttackTarget())
		{
			SetAttackTarget(attackerUId, false);
		}
	}

	public override void AttackTargetDead()
	{
		base.AttackTargetDead();
		if(!IsEnable)
		{
			return;
		}
		RoleIdle idleState = new RoleIdle();
		this.StateMachine.ChangeState(idleState);

	}

	public void MoveRequestFromClient(int targetUID,UnityEngine.Vector3 targetPos ,int attackSlot )
	{
		if(!PreDecitionLogic.CanMove(UID))
		{
			return;
		}
		
		if(!PreDecitionLogic.CanControl(this.UID))
		{
			return;
		}

		// A nonzero UID means an actor was picked as the target, and zero means a ground position
		// was picked.
		if(targetUID != 0  )
		{
			this.AttackTargetUID = targetUID;
			this.StateMachine.ChangeState(new RoleTraceTarget());
		}
		else
		{
            RoleMoveToPosition moveToPos = new RoleMoveToPosition();
            moveToPos.DestPos = targetPos;
            StateMachine.ChangeState(moveToPos);
		}
	}

    public void ResetRoleAI()
    {
        ResetAttackTarget();
        if (!StateMachine.IsInState(new RoleWhite()))
        {
            StateMachine.ChangeState(new RoleIdle());
        }
    }
}
