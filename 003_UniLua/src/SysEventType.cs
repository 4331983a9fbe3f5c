/// <summary>
/// Keys of EventMG.SysEvent.
/// </summary>
public enum SysEventType
{
    UISys_EnableUI,
    UISys_DisableUI
}
