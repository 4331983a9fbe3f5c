/// <summary>
/// Hit outcomes 0 to 2: Normal is zero, followed by Dodge and Crit.
/// </summary>
public enum HitState
{
    Normal,
    Dodge,
    Crit
}
