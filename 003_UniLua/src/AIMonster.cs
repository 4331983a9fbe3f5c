/// <summary>
/// A monster (or an enemy hero) fights whoever is nearest in its DefenseRange, or whoever hits it; its
/// AI row adds the global states of its own skills, born dialogue, counter and Lua conditions.
/// </summary>
public class AIMonster : AIActor
{
    public AIMonster(int uid, bool isenable)
        : base(uid, isenable)
    {
    }

    public override void initGlobalStates()
    {
        base.initGlobalStates();
        if (AIConfigData.AutoSkill != string.Empty)
        {
            StateMachine.AddGlobalState(new MonsterGlobalSkillCD());
        }
        if (AIConfigData.DialogueID != 0)
        {
            StateMachine.AddGlobalState(new MonsterGlobalBornDialog());
        }
        if (AIConfigData.Complete != string.Empty)
        {
            StateMachine.AddGlobalState(new MonsterGlobalCounter());
        }
        if (AIConfigData.Condition != string.Empty)
        {
            StateMachine.AddGlobalState(new MonsterGlobalPropertyWatch());
        }
    }

    public override void EnableAI(bool isEnable)
    {
        base.EnableAI(isEnable);
        StateMachine.ChangeState(new MonsterIdle());
    }

    public override void SetAttackTarget(int targetUid, bool IsPlayerControll = false)
    {
        if (!IsEnable || !PreDecitionLogic.CanAttack(UID) || targetUid <= 0)
        {
            StateMachine.ChangeState(new MonsterIdle());
            return;
        }
        base.SetAttackTarget(targetUid, IsPlayerControll);
        StateMachine.ChangeState(new MonsterAttackTarget());
        if (PreDecitionLogic.IsRangedAttacker(UID))
        {
            Singleton<AIMG>.Ins.SendActorAttackResponse(UID, targetUid);
        }
        else
        {
            Singleton<AIMG>.Ins.SendActorChaseResponse(UID, targetUid);
        }
    }

    // A monster with no target turns on whoever hits it.
    public override void Attacked(int attackerUId, float dammage)
    {
        base.Attacked(attackerUId, dammage);
        if (IsEnable && !HasAttackTarget() && ActorUtility.IsSameTeamActor(UID, attackerUId) == (int)SameTeamType.STT_OppositeTeam)
        {
            SetAttackTarget(attackerUId);
        }
    }

    public override void AttackTargetDead()
    {
        base.AttackTargetDead();
        StateMachine.ChangeState(new MonsterIdle());
    }
}
