/*
 * State for a disabled role. Enter clears the attack target. After 0.1 seconds Execute sets
 * isStoppedAllAction and from then on does nothing.
 */
using UnityEngine;

public class RoleWhite : AIActorState
{
  
   public override void Enter()
	{
		_delay = 0.1f;
        isStoppedAllAction = false;
		Actor.ResetAttackTarget();
	}

	private float _delay;
    private bool isStoppedAllAction;
	public override void Execute()
	{
        if (isStoppedAllAction)
        {
            return;
        }
        _delay -=Time.deltaTime;
        if (_delay <= 0)
        {
            isStoppedAllAction = true;
        }
    }
	
	public override void Exit()
	{
		
	}
}
