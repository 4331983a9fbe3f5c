using UnityEngine;

/// <summary>
/// The actor stands; once IdleDuration has gone by it looks for a target again.
/// </summary>
public class ActorIdle : AIActorState
{
    public float IdleDuration;

    public override void Enter()
    {
        Singleton<AIMG>.Ins.SendActorIdleResponse(Actor.UID);
    }

    protected bool IsNeedRefreshHatred()
    {
        IdleDuration -= Time.deltaTime;
        return IdleDuration <= 0 && PreDecitionLogic.CanRefreshHatred(Actor.UID);
    }
}
