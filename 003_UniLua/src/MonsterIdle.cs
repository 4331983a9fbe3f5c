// 怪物待机: a standing monster looks for a target once its idle time is over.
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
