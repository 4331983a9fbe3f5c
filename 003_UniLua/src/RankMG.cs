/// <summary>
/// ConfigMG keeps one.
/// </summary>
public class RankMG
{
}
