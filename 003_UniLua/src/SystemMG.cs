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

    /// <summary>
    /// Open, and not yet marked seen on this device (the main scene marks it when its button is tapped).
    /// </summary>
    public bool GetSystemIfNewOpenAndShowFirstEffect(MaimSceneMenuType type)
    {
        return m_Opened.Contains(type) && LoginDataMG.getValue(type.ToString()) != "1";
    }

    /// <summary>
    /// A system newly opened is told to the main scene.
    /// </summary>
    public void OpenSystemIfOpen(MaimSceneMenuType type)
    {
        if (m_Opened.Add(type))
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_System_Opened);
        }
    }

    public void SetUiSystemState(UiSystemState state)
    {
        m_UiSystemState = state;
    }
}
