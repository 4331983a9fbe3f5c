using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens screens from their prefab paths under the UI root. Each screen opened with a z update is
/// placed one step nearer the camera than the one before. A mutex screen hides the mutex screen
/// under it until it closes. Modal and modeless differ only in whether taps reach the screens
/// below, which taps by object path do not model. Effects only change the look, not drawn here.
/// </summary>
public class UIMG
{
    private const string kRootName = "UI Root (2D)";
    private const float kZStep = 100f;

    private GameObject m_Root;
    private float m_ZValue;
    // Open mutex screens, oldest first; only the last one is shown.
    private List<GameObject> m_MutexScreens = new List<GameObject>();

    /// <summary>
    /// The UI resolution: the screen size, whose ratio the cameras follow.
    /// </summary>
    public static Vector2 GetResolution()
    {
        return new Vector2(Screen.width, Screen.height);
    }

    public void initializeSingleton()
    {
        m_MutexScreens.Clear();
        ResetZValue();
        m_Root = Root;
    }

    /// <summary>
    /// The scene's UI root; a scene without one (a level load clears it) gets a new one.
    /// </summary>
    public GameObject Root
    {
        get
        {
            if (m_Root == null)
            {
                m_Root = GameObject.Find(kRootName);
            }
            if (m_Root == null)
            {
                m_Root = new GameObject(kRootName);
                m_Root.AddComponent<UIRoot>();
                m_Root.AddComponent<UIScaleAdjust>();
            }
            return m_Root;
        }
    }

    public void ResetZValue()
    {
        m_ZValue = 0f;
    }

    public GameObject ShowUI(string path, bool bmutex, bool bmodal, UIEffectType effectType, bool updateZValue)
    {
        return Open(path, bmutex, updateZValue);
    }

    public GameObject ShowUIWithoutUpdateZ(string path, UIEffectType effectType)
    {
        return Open(path, false, false);
    }

    public GameObject ShowModelessUI(string path, bool bmutex, UIEffectType effectType)
    {
        return Open(path, bmutex, true);
    }

    public GameObject ShowModalUI(string path, bool bmutex, UIEffectType effectType)
    {
        return Open(path, bmutex, true);
    }

    /// <summary>
    /// Keeps the z the screen was given, adding the z of pos to it.
    /// </summary>
    public void SetUIPosition(GameObject go, Vector3 pos)
    {
        if (go == null)
        {
            return;
        }
        go.transform.localPosition = new Vector3(pos.x, pos.y, go.transform.localPosition.z + pos.z);
    }

    /// <summary>
    /// Destroys the screen; closing the shown mutex screen shows the one it hid.
    /// </summary>
    public void UnshowUI(GameObject go, UIEffectType effectType)
    {
        if (go == null)
        {
            return;
        }
        int index = m_MutexScreens.IndexOf(go);
        if (index >= 0)
        {
            m_MutexScreens.RemoveAt(index);
            m_MutexScreens.RemoveAll(s => s == null);
            if (index >= m_MutexScreens.Count && m_MutexScreens.Count > 0)
            {
                m_MutexScreens[m_MutexScreens.Count - 1].SetActive(true);
            }
        }
        Object.Destroy(go);
    }

    private GameObject Open(string path, bool bmutex, bool updateZValue)
    {
        GameObject prefab = Resources.Load(path, typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            DebugEx.Error("UIMG: no prefab at " + path);
            return null;
        }
        if (bmutex)
        {
            m_MutexScreens.RemoveAll(s => s == null);
            foreach (GameObject screen in m_MutexScreens)
            {
                screen.SetActive(false);
            }
        }
        GameObject go = NGUITools.AddChild(Root, prefab);
        if (updateZValue)
        {
            m_ZValue -= kZStep;
        }
        go.transform.localPosition = new Vector3(0f, 0f, m_ZValue);
        if (bmutex)
        {
            m_MutexScreens.Add(go);
        }
        return go;
    }
}
