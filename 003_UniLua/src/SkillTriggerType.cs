/// <summary>
/// Trigger kinds 0 to 8; Count is 9, the number of members before it.
/// </summary>
public enum SkillTriggerType
{
    None,
    Active_Skill,
    Create_Actor,
    Attack_Affect,
    Actor_Die,
    Special_Passive_Skill,
    Be_Hit,
    Be_Affect,
    Be_DamageHP,
    Count
}
