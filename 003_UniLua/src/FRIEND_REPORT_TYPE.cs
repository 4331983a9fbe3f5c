/// <summary>
/// Three report kinds numbered 1 to 3 explicitly, so zero has no name.
/// </summary>
public enum FRIEND_REPORT_TYPE
{
    FRIEND_MSG_TYPE_ADD_FRIEND = 1,
    FRIEND_MSG_TYPE_PVP = 2,
    FRIEND_MSG_TYPE_PRAISE = 3
}
