/// <summary>
/// Guild detail kinds 0 to 2: None is zero, followed by My and Other.
/// </summary>
public enum EGuildDetailType
{
    None,
    My,
    Other
}
