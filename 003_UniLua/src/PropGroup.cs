// 属性组: indexes of an actor's percentage property changes.
public enum PropGroup
{
    DamageResistancePercent,
    DamageAdditionPercent,
    BreakDefensePercent,
}
