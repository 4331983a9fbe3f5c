/// <summary>
/// The monster fights its target until it dies; with StartRule 2 or 3 its StartAction is cast as the
/// fight starts and ends (MonsterGlobalAttackStartEnd).
/// </summary>
public class MonsterAttackTarget : AIActorState
{
    private MonsterGlobalAttackStartEnd m_StartEnd;

    public override void Enter()
    {
        if (Actor.AIConfigData.StartRule == 2 || Actor.AIConfigData.StartRule == 3)
        {
            m_StartEnd = new MonsterGlobalAttackStartEnd();
            Actor.StateMachine.AddGlobalState(m_StartEnd);
        }
    }

    public override void Execute()
    {
        if (!Actor.HasAttackTarget())
        {
            Actor.AttackTargetDead();
        }
    }

    public override void Exit()
    {
        if (m_StartEnd != null)
        {
            Actor.StateMachine.RemoveGlobalState(m_StartEnd);
        }
    }
}
