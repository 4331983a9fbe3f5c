/// <summary>
/// Four members with consecutive explicit values 100100001 to 100100004, so zero is unnamed.
/// </summary>
public enum HeroType
{
    ZS = 100100001,
    FS = 100100002,
    GJS = 100100003,
    MS = 100100004
}
