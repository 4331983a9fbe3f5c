/// <summary>
/// Pop kinds 0 to 3; None is zero and PopOther is last.
/// </summary>
public enum PopGameobjectType
{
    None,
    PopWithCombatEventData,
    PopCombatUI,
    PopOther
}
