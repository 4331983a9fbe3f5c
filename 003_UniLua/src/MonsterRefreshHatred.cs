/// <summary>
/// The monster takes the nearest enemy in its DefenseRange, else it stands for a second.
/// </summary>
public class MonsterRefreshHatred : AIActorState
{
    public override void Enter()
    {
        int targetUid = PreDecitionLogic.FindTargetInRange(Actor.UID, Actor.AIConfigData.DefenseRange);
        if (targetUid != 0)
        {
            Actor.SetAttackTarget(targetUid);
        }
        else
        {
            MonsterIdle idle = new MonsterIdle();
            idle.IdleDuration = 1f;
            Actor.StateMachine.ChangeState(idle);
        }
    }
}
