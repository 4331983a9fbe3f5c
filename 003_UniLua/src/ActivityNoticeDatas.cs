/// <summary>
/// DataCenter keeps one.
/// </summary>
public class ActivityNoticeDatas
{
}
