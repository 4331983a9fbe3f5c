/// <summary>
/// Six task kinds numbered 1 to 6; DC_GuideLine starts at 1, which leaves zero unnamed.
/// </summary>
public enum DCTaskType
{
    DC_GuideLine = 1,
    DC_MainLine,
    DC_BranchLine,
    DC_Daily,
    DC_Activity,
    DC_Other
}
