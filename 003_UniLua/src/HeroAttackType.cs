/// <summary>
/// None is 0; the three attack kinds are set explicitly to 20, 21 and 22.
/// </summary>
public enum HeroAttackType
{
    None = 0,
    NormalAttack = 20,
    PenetratingAttack = 21,
    MagicAttack = 22
}
