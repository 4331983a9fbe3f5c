/// <summary>
/// Two directions: Left is 0 and the default, and Right is 1.
/// </summary>
public enum EEventDirectionType
{
    Left,
    Right
}
