/// <summary>
/// A skill's kind, as SkillMain's SkillType column holds it: the normal attack, the active (unfold)
/// skills from SplitHit... to SideMove, then the special (listening) and level-up skills.
/// </summary>
public enum SkillType
{
    SkillAttack,
    SkillUnfoldActiveSplitHitTagetPositionActiveSummonMonster,
    SkillUnfoldActiveSideMove,
    SP_SKILL_TYPE,
    SP_LEVELUP_TYPE
}
