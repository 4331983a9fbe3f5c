/// <summary>
/// None is 0; the three defense kinds are set explicitly to 20, 21 and 22, the same numbers
/// HeroAttackType uses.
/// </summary>
public enum HeroDefenseType
{
    None = 0,
    HeavyArmor = 20,
    LeatherArmor = 21,
    ClothArmor = 22
}
