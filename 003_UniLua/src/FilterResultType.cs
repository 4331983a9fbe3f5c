/// <summary>
/// Result of the sensitive-word check of a text; KeyWord (2) blocks it.
/// </summary>
public enum FilterResultType
{
    Pass,
    TextError,
    KeyWord
}
