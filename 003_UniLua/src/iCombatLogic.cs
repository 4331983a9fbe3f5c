/*
 * Base component for combat logic handlers. Subclasses override OnRecvEvent, which returns false
 * here, and both send methods pass the event and optional callback straight to ClientLogic.
 */
using UnityEngine;

public class iCombatLogic : MonoBehaviour 
{
	public void SendEventToLogic(CombatEvent eventName, int targetid,object data, delEventFinished onfinish = null) 
	{
    	ClientLogic.Ins.SendEventToLogic(eventName, targetid, data, onfinish);   
	}
	
	public virtual bool OnRecvEvent(CombatEvent eventName, int targetid,object data, delEventFinished onfinish = null) 
	{
		return false;
	}
	
	public virtual void SendEventToCombat(CombatEvent eventName, int targetid,object data, delEventFinished onfinish = null) 
	{
		ClientLogic.Ins.SendEventToCombat(eventName, targetid, data, onfinish);
	}
}
