using UnityEngine;

// 客户端战斗逻辑: the level's logic side; each event goes to the logic components (iCombatLogic) on its object.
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
        foreach (iCombatLogic logic in GetComponentsInChildren<iCombatLogic>())
        {
            logic.OnRecvEvent(eventName, targetid, data, onfinish);
        }
    }

    // The combat side (CombatSystem) is not in the build yet: its events are logged and dropped.
    public void SendEventToCombat(CombatEvent eventName, int targetid, object data, delEventFinished onfinish)
    {
        DebugEx.Warn("ClientLogic: no combat for " + eventName);
    }
}
