/// <summary>
/// One state of an actor's AI; the state machine runs Enter when it comes in, Execute each frame, Exit when it goes.
/// </summary>
public class AIActorState
{
    public AIActor Actor;
    // Counters of the state go down with the time (true) or by one each Execute (false).
    public bool IsAutoUpdate = true;

    public virtual void Enter()
    {
    }

    public virtual void Execute()
    {
    }

    public virtual void Exit()
    {
    }
}
