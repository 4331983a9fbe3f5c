/*
 * Routes combat events between registered actor instances, the touch-input controller and the
 * combat UI. One component found by name in the scene acts as the shared access point.
 * initializeAllSystem must run before any actor is created or any default-routed event arrives,
 * because both paths use the two subsystems it looks up. BroadcastEvent resolves a target from a
 * uid, a GameObject or nothing. dealWithReceivedEvent then registers or removes instances, passes
 * UI-only events to the UI, and sends every other event to the target, the controller and the UI.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Protocol;


public class CombatSystem : MonoBehaviour 
{
    RoleControllerMG _TouchSystem = null;
    iCombatMG _CombatUISystem = null;
    /// <summary>
    /// Actor instances keyed by uid. createOneInstance uses Add, which throws on a uid already
    /// present.
    /// </summary>
    public Dictionary<int, iCombatInstance> _AllInstances = new Dictionary<int, iCombatInstance>();

    static CombatSystem _ins = null;
    public static CombatSystem Ins
    {
        get
        {
            // The name search repeats on each access until a component is found; OnDestroy clears
            // the cache so a later access searches again.
            if (_ins == null)
            {
                GameObject go = GameObject.Find("CombatSystem");
                if (go != null)
                    _ins = go.GetComponent<CombatSystem>();
            }
            return _ins;
        }
    }

    void OnDestroy()
    {
        if (_ins != null)
        {
            _ins = null;
        }
    }
    void SendEventToInstance(CombatEvent eventName, iCombatInstance target, object data, delEventFinished onFinish = null)
    {
        if (onFinish != null)
        {
            // The callback is paired with the event name and handed to setCallBack before the
            // event is delivered.
            EventData mdata = new EventData(eventName, onFinish);
            target.setCallBack(mdata);
        }
        if (null != target)
        {
            target.OnRecvEvent(eventName, target, data);
        }        
    }

    /// <summary>
    /// Unlike the overload above, this stores the callback directly in OnEventFinished.
    /// </summary>
    void SendEventToInstance(CombatEvent eventName, int targetid, object data, delEventFinished onFinish = null)
    {
        iCombatInstance target = getInstanceFromUid(targetid);
        if (onFinish != null)
        {
            target.OnEventFinished = onFinish;
        }
        if (null != target)
        {
            target.OnRecvEvent(eventName, target, data);
        }
    }

    void SendEventToLogic(CombatEvent eventName, int targetid, object data)
    {
        ClientLogic.Ins.SendEventToLogic(eventName, targetid, data, null);
    }

    public void BroadcastEvent(CombatEvent eventName, object data, delEventFinished onFinish = null)
    {
        dealWithReceivedEvent(eventName, null, data, onFinish);
    }

    public void BroadcastEvent(CombatEvent eventName, int targetid, object data, delEventFinished onFinish = null)
    {
        dealWithReceivedEvent(eventName, getInstanceFromUid(targetid), data, onFinish);
    }

    public void BroadcastEvent(CombatEvent eventName, GameObject target, object data, delEventFinished onFinish = null)
    {
        dealWithReceivedEvent(eventName, getInstanceFromGO(target), data, onFinish);
    }

    public iCombatInstance getInstanceFromUid(int uid)
    {
        if (_AllInstances.ContainsKey(uid))
        {
            return _AllInstances[uid];
        }

        return null;
    }

    public iCombatInstance getInstanceFromGO(GameObject go)
    {
        if (go == null)
        {
            return null;
        }
        iCombatInstance pInstance = go.GetComponent<iCombatInstance>();
        return pInstance;
    }

    /// <summary>
    /// Returns -1 for a null instance, so getUidFromGO also gives -1 for a null object or one
    /// without an iCombatInstance.
    /// </summary>
    public int getUidFromInstance(iCombatInstance inst)
    {
        if (inst == null)
        {
            return -1;
        }
        return inst.uid;
    }

    public int getUidFromGO(GameObject go)
    {
        iCombatInstance pInstance = getInstanceFromGO(go);
        return getUidFromInstance(pInstance);
    }


    public void initializeAllSystem()
    {
        _CombatUISystem = iCombatMG.getFromScene("CombatUISystem");
        _TouchSystem = (RoleControllerMG)iCombatMG.getFromScene("ActorInputSystem");
    }


    /// <summary>
    /// Also registers the instance with the touch controller, so initializeAllSystem must have set
    /// _TouchSystem first.
    /// </summary>
    public void createOneInstance(int uID, iCombatInstance _Ins)
    {   
        _AllInstances.Add(uID, _Ins);
        _TouchSystem.AddControllableRole(_Ins);
    }

    void dealWithReceivedEvent(CombatEvent eventName, iCombatInstance target, object data, delEventFinished onFinish)
    {
        if (eventName == CombatEvent.Role_Controller_Disable)
        {
        }
        if (eventName == CombatEvent.Role_Controller_Enable)
        {
        }

        switch (eventName)
        {
            case CombatEvent.Actor_Create:
                {
                    // Expects a CombatEventData with an int uid in the first slot and the instance
                    // in the second; any other payload fails the casts.
                    CombatEventData pData = (CombatEventData)data;
                    createOneInstance((int)pData.m_FirstObject, (iCombatInstance)pData.m_SecondObject);
                }
                break;

            case CombatEvent.Actor_Destroy:
                {
                    // The instance receives Destroy before it is unregistered by its own uid, so
                    // target must be non-null here.
                    SendEventToInstance(CombatEvent.Actor_Destroy, target, 0, onFinish);
                    _AllInstances.Remove(target.uid);
                }
                break;

            // These go only to the UI, and no callback is attached.
            case CombatEvent.UI_Show_Hud:
            case CombatEvent.UI_Show_Combat_Text:
            case CombatEvent.UI_Role_Selected:
                _CombatUISystem.OnRecvEvent(eventName, target, data);
                break;
			
			case CombatEvent.Role_Controller_Role_Selected:
				_TouchSystem.OnRecvEvent(eventName, target, data);
                break;
            default:
                if (target != null)
                {
                    SendEventToInstance(eventName, target, data, onFinish);
                }
                // The controller and UI receive every other event even when target is null. Each
                // also gets its own EventData carrying the same onFinish, which may be null.
                _TouchSystem.OnRecvEvent(eventName, target, data);
                _TouchSystem.setCallBack(new EventData(eventName, onFinish));
                _CombatUISystem.OnRecvEvent(eventName, target, data);
                _CombatUISystem.setCallBack(new EventData(eventName, onFinish));
                break;
        }
    }

    public void dispose()
    {

    }
}
