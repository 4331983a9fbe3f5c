/// <summary>
/// VIP lookup that returns an int for each VIPDataType.
/// </summary>
public interface IVIPController
{
    int GetVIPData(VIPDataType type);
}
