/// <summary>
/// Trap activation modes 0 to 2, with None as the zero default.
/// </summary>
public enum ETrapActiveMode
{
    None,
    HeroActive,
    MonsterActive
}
