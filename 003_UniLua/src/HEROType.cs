/// <summary>
/// Four hero kinds 0 to 3, with All as the zero default.
/// </summary>
public enum HEROType
{
    All,
    Tank,
    Damage,
    Assist
}
