using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays sounds by resource path (a file extension in the path is dropped), one audio source a
/// path on the manager's own object, kept across scene loads.
/// </summary>
public class SoundManager : MonoBehaviour
{
    private static SoundManager s_Ins;
    private Dictionary<string, AudioSource> m_Sources = new Dictionary<string, AudioSource>();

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
        AudioSource source;
        if (!m_Sources.TryGetValue(path, out source))
        {
            source = gameObject.AddComponent<AudioSource>();
            source.clip = Resources.Load(Path.ChangeExtension(path, null), typeof(AudioClip)) as AudioClip;
            m_Sources.Add(path, source);
        }
        source.loop = loop;
        source.Play();
    }

    public void StopAudio(string path)
    {
        AudioSource source;
        if (m_Sources.TryGetValue(path, out source))
        {
            source.Stop();
        }
    }
}
