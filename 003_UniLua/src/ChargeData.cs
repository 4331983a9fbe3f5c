/// <summary>
/// An entry of DataCenter's charge list.
/// </summary>
public class ChargeData
{
}
