/// <summary>
/// One talent skill of a hero, with its TalentSkill row (none for an unused place, id 0).
/// </summary>
public class RoleTalentSkillData
{
    public int CurrentLevel;
    public TalentSkillConfig TalentSkillConfigData;
}
