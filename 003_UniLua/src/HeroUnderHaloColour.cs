/// <summary>
/// Halo colours 0 to 3; Default is zero and Orange is last at 3.
/// </summary>
public enum HeroUnderHaloColour
{
    Default,
    Blue,
    Purple,
    Orange
}
