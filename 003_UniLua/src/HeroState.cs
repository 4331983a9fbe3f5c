/// <summary>
/// Two sides: My is 0 and the default, and Enemy is 1.
/// </summary>
public enum HeroState
{
    My,
    Enemy
}
