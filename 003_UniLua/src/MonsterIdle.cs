/// <summary>
/// A standing monster looks for a target once its idle time is over.
/// </summary>
public class MonsterIdle : ActorIdle
{
    public override void Execute()
    {
        if (Actor.IsEnable && IsNeedRefreshHatred())
        {
            Actor.StateMachine.ChangeState(new MonsterRefreshHatred());
        }
    }
}
