/// <summary>
/// ConfigMG keeps one.
/// </summary>
public class NewActivityTableData
{
}
