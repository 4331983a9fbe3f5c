/// <summary>
/// Indexes of an actor's percentage property changes.
/// </summary>
public enum PropGroup
{
    DamageResistancePercent,
    DamageAdditionPercent,
    BreakDefensePercent,
}
