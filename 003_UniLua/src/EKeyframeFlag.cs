/// <summary>
/// Each value is a distinct power of two, so flags combine by bitwise OR and test by AND; 128 is
/// skipped.
/// </summary>
public enum EKeyframeFlag
{
    ColorInterpolate = 1,
    ColorRandom = 2,
    AlphaInterpolate = 4,
    AlphaRandom = 8,
    RotatorInterpolate = 16,
    RotateRandom = 32,
    SizeInterpolate = 64,
    TranslateInterpolate = 256
}
