/// <summary>
/// An entry of DataCenter's first-charge list.
/// </summary>
public class ChargeFirstData
{
}
