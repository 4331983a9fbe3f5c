using UnityEngine;

/// <summary>
/// The level's logic side; each event goes to every logic component (iCombatLogic) of the scene,
/// as each mode's logic makes its own object.
/// </summary>
public class ClientLogic : MonoBehaviour
{
    static ClientLogic _ins = null;
    // Found by its object's name, as CombatSystem is; null outside a level.
    public static ClientLogic Ins
    {
        get
        {
            if (_ins == null)
            {
                GameObject go = GameObject.Find("ClientLogic");
                if (go != null)
                    _ins = go.GetComponent<ClientLogic>();
            }
            return _ins;
        }
    }

    void OnDestroy()
    {
        _ins = null;
    }

    public void SendEventToLogic(CombatEvent eventName, int targetid = 0, object data = null, delEventFinished onfinish = null)
    {
        foreach (iCombatLogic logic in Object.FindObjectsOfType(typeof(iCombatLogic)))
        {
            logic.OnRecvEvent(eventName, targetid, data, onfinish);
        }
    }

    // To the combat side: the actor of that uid (none for 0) and the combat's systems.
    public void SendEventToCombat(CombatEvent eventName, int targetid, object data, delEventFinished onfinish)
    {
        CombatSystem.Ins.BroadcastEvent(eventName, targetid, data, onfinish);
    }
}
