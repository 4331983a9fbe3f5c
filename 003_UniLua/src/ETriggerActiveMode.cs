/// <summary>
/// Eleven trigger activation modes with implicit values 0 to 10; MainLine is zero.
/// </summary>
public enum ETriggerActiveMode
{
    MainLine,
    Time,
    KillMonster,
    RoleEnter,
    RoleExit,
    HeaderEnter,
    HeaderExit,
    Script,
    Pilot,
    Plot,
    ScriptPlot
}
