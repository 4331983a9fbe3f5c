/// <summary>
/// DataCenter keeps one.
/// </summary>
public class MainGuideData
{
}
