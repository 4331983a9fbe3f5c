/// <summary>
/// ConfigMG keeps one.
/// </summary>
public class NewActivityMG
{
}
