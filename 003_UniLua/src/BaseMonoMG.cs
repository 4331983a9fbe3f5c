using UnityEngine;

/// <summary>
/// One shared component T, put on its own GameObject on first use of Ins and kept across scene
/// loads; Release destroys that object.
/// </summary>
public class BaseMonoMG<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T m_Ins;

    public static T Ins
    {
        get
        {
            if (m_Ins == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                m_Ins = go.AddComponent<T>();
            }
            return m_Ins;
        }
    }

    public static void Release()
    {
        if (m_Ins != null)
        {
            Destroy(m_Ins.gameObject);
        }
        m_Ins = null;
    }
}
