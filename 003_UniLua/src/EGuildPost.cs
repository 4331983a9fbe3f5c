/// <summary>
/// Guild posts 0 to 4; None has the lowest value and ChairMan the highest.
/// </summary>
public enum EGuildPost
{
    None,
    Member,
    Elite,
    SecondaryChairMan,
    ChairMan
}
