/// <summary>
/// Item kinds 0 to 10; Count is 11, the number of members before it.
/// </summary>
public enum ItemType
{
    None,
    Weapon,
    Hat,
    Cuirass,
    Shoes,
    Jewelry,
    Gem,
    Consumables,
    QuestItem,
    Fashion,
    Currency,
    Count
}
