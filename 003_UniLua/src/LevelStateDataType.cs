/// <summary>
/// Seven level state data keys 0 to 6, with LEVELSTATETYPE_CONIFG as zero.
/// </summary>
public enum LevelStateDataType
{
    LEVELSTATETYPE_CONIFG,
    LEVELSTATETYPE_SELFMYPLAYER,
    LEVELSTATETYPE_OTHERPLAYER,
    LEVELSTATETYPE_XML,
    LEVELSTATETYPE_ISTUTO,
    LEVELSTATETYPE_MODE,
    LEVELSTATETYPE_LEAVELMSG
}
