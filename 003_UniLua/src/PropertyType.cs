/// <summary>
/// The index of a property in an AttributeData's arrays, as the item attributes number them (see
/// ItemData's fighting capacity); the reserved ones are shown under their own names.
/// </summary>
public enum PropertyType
{
    AP_Unknown = 1,
    AP_Unknown2 = 2,
    PT_AttackValue = 3,
    PT_DefenceValue = 4,
    AP_Unknown3 = 5,
    AP_Unknown4 = 6,
    PT_AttackSpeed = 7,
    PT_EngPrec = 8,
    PT_CritPrec = 9,
    PT_LifeMaxValue = 10,
    PT_HitPrec = 11,
    PT_MoveSpeed = 12,
    PT_RecoverLifeRestoreSpeed = 13
}
