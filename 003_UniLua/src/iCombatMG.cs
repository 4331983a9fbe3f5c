using UnityEngine;

/// <summary>
/// A system of the combat's scene (the combat's screens, the touch input) that CombatSystem tells its events.
/// </summary>
public class iCombatMG : MonoBehaviour
{
    // The system on the scene's object of that name, null when there is none.
    public static iCombatMG getFromScene(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            return null;
        }
        return go.GetComponent<iCombatMG>();
    }

    // An event's name and its finish callback: the systems only watch what the actors do, the actor tells it.
    public void setCallBack(EventData data)
    {
    }

    public virtual bool OnRecvEvent(CombatEvent eventName, iCombatInstance target, object data)
    {
        return false;
    }
}
