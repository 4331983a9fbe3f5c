using UnityEngine;

/// <summary>
/// The loading screen shown while a state loads its scene and data; Play opens it, Stop closes it.
/// </summary>
public class LoadingPanelScript : MonoBehaviour
{
    private static LoadingPanelScript s_Shown;

    void Awake()
    {
        s_Shown = this;
    }

    void OnDestroy()
    {
        if (s_Shown == this)
        {
            s_Shown = null;
        }
    }

    public static void Play()
    {
        if (s_Shown == null)
        {
            UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.LoadingPanel);
        }
    }

    public static void Stop()
    {
        if (s_Shown != null)
        {
            UiFactory.Ins.UnshowUI(s_Shown.gameObject);
            s_Shown = null;
        }
    }
}
