using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays sounds by resource path (a file extension in the path is dropped) on the manager's own
/// object, kept across scene loads; a sound plays until stopped or, unless looped, for its length.
/// </summary>
public class SoundManager : MonoBehaviour
{
    private static SoundManager s_Ins;
    // Path -> the time its sound ends (infinity while looping).
    private Dictionary<string, float> m_Playing = new Dictionary<string, float>();

    public static SoundManager Ins
    {
        get
        {
            if (s_Ins == null)
            {
                GameObject go = new GameObject("SoundManager");
                DontDestroyOnLoad(go);
                s_Ins = go.AddComponent<SoundManager>();
            }
            return s_Ins;
        }
    }

    public void PlayAudio(string path, bool loop = false)
    {
        AudioClip clip = Resources.Load(Path.ChangeExtension(path, null), typeof(AudioClip)) as AudioClip;
        if (clip == null)
        {
            DebugEx.Error("SoundManager: no sound at " + path);
            return;
        }
        m_Playing[path] = loop ? float.PositiveInfinity : Time.time + clip.length;
    }

    public void StopAudio(string path)
    {
        m_Playing.Remove(path);
    }
}
