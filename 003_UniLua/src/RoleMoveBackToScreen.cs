/*
 * Drops the role's target and orders a move toward an on-screen edge position. Every 0.5 seconds
 * it re-sends that move while the role is still off screen, and it returns to RoleIdle once the
 * role is in view.
 */
using UnityEngine;

public class RoleMoveBackToScreen : AIActorState
{
    float interval = 0.5f;
    public RoleMoveBackToScreen()
    {

    }

    public override void Enter()
    {
        Actor.ResetAttackTarget();
        Singleton<AIMG>.Ins.SendActorMoveResponse(Actor.UID, PreDecitionLogic.FindInScreenEdgePosition(Actor.UID));
    }

    public override void Execute()
    {
        interval -= Time.deltaTime;
        if (interval <= 0)
        {
            interval = 0.5f;
            if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
            {
                Singleton<AIMG>.Ins.SendActorMoveResponse(Actor.UID, PreDecitionLogic.FindInScreenEdgePosition(Actor.UID));
            }
            else
            {
                Actor.StateMachine.ChangeState(new RoleIdle());
            }
        }

    }

    public override void Exit()
    {

    }
}
