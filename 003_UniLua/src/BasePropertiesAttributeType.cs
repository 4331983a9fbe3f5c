/// <summary>
/// A property's index in an AttributeData's arrays as the growth screens and the talents name it; the
/// same indexes as PropertyType, and the critical kinds the talents raise.
/// </summary>
public enum BasePropertiesAttributeType
{
    PhysicalAttack = PropertyType.PT_AttackValue,
    PhysicalDefense = PropertyType.PT_DefenceValue,
    CriticalProbability = PropertyType.PT_CritPrec,
    MaxHeath = PropertyType.PT_LifeMaxValue,
    CriticalDodge = 14,
    CriticalHurt = 15
}
