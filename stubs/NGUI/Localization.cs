// Stand-in for NGUI's Localization: "key = value" lines of the language text asset (Resources/Localization), a missing key answers itself.
using System.Collections.Generic;
using UnityEngine;

public class Localization : MonoBehaviour
{
    private static Localization s_Instance;
    private Dictionary<string, string> m_Dictionary = new Dictionary<string, string>();

    public static Localization instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("_Localization");
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<Localization>();
                // This stub reads one text asset, Resources/Localization, on first use, and has no
                // language to choose or switch between.
                s_Instance.Load(Resources.Load("Localization", typeof(TextAsset)) as TextAsset);
            }
            return s_Instance;
        }
    }

    private void Load(TextAsset asset)
    {
        m_Dictionary.Clear();
        if (asset == null)
        {
            return;
        }
        foreach (string line in asset.text.Split('\n'))
        {
            int eq = line.IndexOf('=');
            if (eq <= 0 || line.StartsWith("//"))
            {
                continue;
            }
            m_Dictionary[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
        }
    }

    public string Get(string key)
    {
        string val;
        if (key != null && m_Dictionary.TryGetValue(key, out val))
        {
            return val;
        }
        return key;
    }

    public static string Localize(string key)
    {
        return instance.Get(key);
    }
}
