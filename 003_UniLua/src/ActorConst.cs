/// <summary>
/// A hero's fighting kind, as HeroExpData.iHeroType gives it.
/// </summary>
public enum ActorConst
{
    PHYSIC_SINGLE = 1,
    MAGIC_SINGLE = 2,
    PHYSIC_MULTI = 3
}
