using UnityEngine;

/// <summary>
/// The game's logging front: every form goes to Unity's Debug.
/// </summary>
public static class DebugEx
{
    public static void Info(string msg)
    {
        Debug.Log(msg);
    }

    public static void Warn(string msg)
    {
        Debug.LogWarning(msg);
    }

    public static void Error(string msg)
    {
        Debug.LogError(msg);
    }

    public static void Error(string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args));
    }

    // Developers' own trace lines.
    public static void PDebug(string msg)
    {
        Debug.Log(msg);
    }

    public static void YDebug(string msg)
    {
        Debug.Log(msg);
    }

    public static void PrintInfo(string title, string info)
    {
        Debug.Log(title + info);
    }

    // Logs straight through, so there is nothing held to release.
    public static void Release()
    {
    }
}
