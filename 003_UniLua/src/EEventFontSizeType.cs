/// <summary>
/// Three font sizes with values 0 to 2, ordered from Small up to Big.
/// </summary>
public enum EEventFontSizeType
{
    Small,
    Middle,
    Big
}
