using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs; the sound setting is a string of on/off flags.
/// </summary>
public class SetControllerMG : ISetController
{
    private string m_SoundString = "1,1";

    public static SetControllerMG Initialize()
    {
        return new SetControllerMG();
    }

    public void SetSoundString(string snd)
    {
        m_SoundString = snd;
    }

    public string GetSoundString()
    {
        return m_SoundString;
    }

    public void ReadSetSaveInfo()
    {
        m_SoundString = PlayerPrefs.GetString("SetSound", m_SoundString);
    }

    public void SaveSetInfo()
    {
        PlayerPrefs.SetString("SetSound", m_SoundString);
        PlayerPrefs.Save();
    }
}
