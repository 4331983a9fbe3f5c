/// <summary>
/// Wait box kinds 0 to 4, with None as the zero default.
/// </summary>
public enum PopWaitBoxType
{
    None,
    Achieve,
    HeroUnlock,
    SystemUnlock,
    MainTask
}
