/// <summary>
/// Seven gear kinds 0 to 6, with Halmet as the zero default.
/// </summary>
public enum GearType
{
    Halmet,
    Armour,
    Boot,
    Weapon,
    Ring,
    Necklace,
    Avatar
}
