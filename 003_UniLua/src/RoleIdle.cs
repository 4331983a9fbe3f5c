/*
 * Idle state for roles. A role that starts it off screen is sent back on screen, and each frame
 * IsNeedRefreshHatred decides when to search for a new target.
 */
using UnityEngine;

public class RoleIdle : ActorIdle
{
	public override void Enter ()
	{
		base.Enter ();

		if (!PreDecitionLogic.IsActorInScreen(Actor.UID)) 
		{
			Actor.StateMachine.ChangeState(new RoleMoveBackToScreen());
		}
	}
	
	public override void Execute ()
	{
        if (IsNeedRefreshHatred())
        {
            Actor.StateMachine.ChangeState(new RoleRefreshHatred());
        }
    }
}
