using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the panels that show bag data: each registers a refresh with AddDataUpdateFunc, and
/// every bag or currency change runs the refreshes of the panels still alive.
/// </summary>
public class DataUpdatePanel : MonoBehaviour
{
    private static List<KeyValuePair<Action, GameObject>> m_Funcs = new List<KeyValuePair<Action, GameObject>>();
    private static DataUpdatePanel m_Ins;

    public static DataUpdatePanel Initialize()
    {
        if (m_Ins == null)
        {
            GameObject go = new GameObject("DataUpdatePanel");
            DontDestroyOnLoad(go);
            m_Ins = go.AddComponent<DataUpdatePanel>();
            Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gold_Update, UpdateAll);
        }
        return m_Ins;
    }

    public static void Release()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Gold_Update, UpdateAll);
        m_Funcs.Clear();
        if (m_Ins != null)
        {
            Destroy(m_Ins.gameObject);
            m_Ins = null;
        }
    }

    private static void UpdateAll()
    {
        m_Funcs.RemoveAll(f => f.Value == null);
        foreach (KeyValuePair<Action, GameObject> f in new List<KeyValuePair<Action, GameObject>>(m_Funcs))
        {
            f.Key();
        }
    }

    protected void AddDataUpdateFunc(Action func, GameObject owner)
    {
        m_Funcs.Add(new KeyValuePair<Action, GameObject>(func, owner));
    }
}
