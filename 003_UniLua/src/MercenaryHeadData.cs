/// <summary>
/// An entry of DataCenter's hero icon list.
/// </summary>
public class MercenaryHeadData
{
}
