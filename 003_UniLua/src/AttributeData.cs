/// <summary>
/// Flat and percentage changes, indexed by attribute id (an id from 100 up is a percentage on id % 100).
/// </summary>
public class AttributeData
{
    public int[] _PropertiesChangeByValue = new int[100];
    public int[] _PropertiesChangeByPercent = new int[100];

    public void UpdateAttribute(int id, int value)
    {
        if (id < 100)
        {
            _PropertiesChangeByValue[id] += value;
        }
        else
        {
            _PropertiesChangeByPercent[id % 100] += value;
        }
    }
}
