/// <summary>
/// Three combat text kinds 0 to 2, with EN_HACTT_Normal as the zero default.
/// </summary>
public enum EHeroAttackCombatTextType
{
    EN_HACTT_Normal,
    EN_HACTT_Restraint,
    EN_HACTT_BeRestraint
}
