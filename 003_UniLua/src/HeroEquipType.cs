/// <summary>
/// A hero's equipment places, the index of RoleData._equipments and of the role screen's slots.
/// </summary>
public enum HeroEquipType
{
    HeadGear,
    BodyGear,
    LegGear,
    HandWepen,
    LeftHandGear,
    RightHandGear,
    Avatar
}
