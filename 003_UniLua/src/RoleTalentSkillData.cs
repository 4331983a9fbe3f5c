// 天赋技能数据: one talent skill of a hero.
public class RoleTalentSkillData
{
    public int CurrentLevel;
}
