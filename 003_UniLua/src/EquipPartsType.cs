/// <summary>
/// Seven equip parts 0 to 6; Count is 7, the number of parts before it.
/// </summary>
public enum EquipPartsType
{
    Head,
    Cuirass,
    Shoes,
    Weapon,
    Ring,
    NeckLace,
    Fashion,
    Count
}
