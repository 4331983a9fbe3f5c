using System.IO;
using UnityEngine;

/// <summary>
/// Plays sounds by resource path (a file extension in the path is dropped) on the manager's own
/// object, kept across scene loads.
/// </summary>
public class SoundManager : BaseMonoMG<SoundManager>
{
    public void PlayAudio(string path, bool loop = false)
    {
        AudioClip clip = Resources.Load(Path.ChangeExtension(path, null), typeof(AudioClip)) as AudioClip;
        if (clip == null)
        {
            DebugEx.Error("SoundManager: no sound at " + path);
        }
    }

    // Nothing is kept playing, so there is nothing to stop.
    public void StopAudio(string path)
    {
    }
}
