/// <summary>
/// Two report modes set explicitly to 1 and 2, so no member equals the zero default.
/// </summary>
public enum DCReportMode
{
    DC_DEFAULT = 1,
    DC_AFTER_LOGIN = 2
}
