using UnityEngine;

/// <summary>
/// An object of the combat (an actor); CombatSystem hands it the events aimed at its uid.
/// </summary>
public class iCombatInstance : MonoBehaviour
{
    public int uid;
    // Told once the instance has done what its last event asked.
    public delEventFinished OnEventFinished;
    private EventData m_CallBack;

    // An event's name and the callback (EventData of the two) to tell when the instance has done it.
    public void setCallBack(EventData data)
    {
        m_CallBack = data;
    }

    // The base does nothing with the event and says so.
    public virtual bool OnRecvEvent(CombatEvent eventName, iCombatInstance target, object data)
    {
        return false;
    }

    // The event is done: the callbacks waiting for it are told, once.
    protected void EventFinished(CombatEvent eventName)
    {
        delEventFinished onFinish = OnEventFinished;
        OnEventFinished = null;
        if (m_CallBack != null && (CombatEvent)EventData.First(m_CallBack) == eventName)
        {
            onFinish += (delEventFinished)EventData.Second(m_CallBack);
            m_CallBack = null;
        }
        if (onFinish != null)
        {
            onFinish();
        }
    }
}
