/// <summary>
/// Four members with consecutive explicit values 440000001 to 440000004, so zero is unnamed.
/// </summary>
public enum HeroShopType
{
    ZS = 440000001,
    FS = 440000002,
    DZ = 440000003,
    MS = 440000004
}
