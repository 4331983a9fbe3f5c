// 天赋技能数据: one talent skill of a hero, with its TalentSkill row (none for an unused place, id 0).
public class RoleTalentSkillData
{
    public int CurrentLevel;
    public TalentSkillConfig TalentSkillConfigData;
}
