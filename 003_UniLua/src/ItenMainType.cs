/// <summary>
/// Two kinds: Equipment is 0 and the default, and Jewel is 1.
/// </summary>
public enum ItenMainType
{
    Equipment,
    Jewel
}
