using System.Collections.Generic;

/// <summary>
/// Which main-scene systems are open to the player, and which screen system the player is in.
/// Systems open as the newbie guide opens them; Init, at login, starts with none open.
/// </summary>
public class SystemMG : Singleton<SystemMG>
{
    private HashSet<MaimSceneMenuType> m_Opened = new HashSet<MaimSceneMenuType>();
    private UiSystemState m_UiSystemState = UiSystemState.None;

    public void Init()
    {
        m_Opened.Clear();
        m_UiSystemState = UiSystemState.None;
    }

    /// <summary>
    /// showTip asks for a tip when the system is still closed; the tip is logged.
    /// </summary>
    public bool GetSystemIfOpen(MaimSceneMenuType type, bool showTip = false)
    {
        bool open = m_Opened.Contains(type);
        if (!open && showTip)
        {
            DebugEx.Info("System not open yet: " + type);
        }
        return open;
    }

    public void OpenSystemIfOpen(MaimSceneMenuType type)
    {
        m_Opened.Add(type);
    }

    public void SetUiSystemState(UiSystemState state)
    {
        m_UiSystemState = state;
    }
}
