using System.Collections.Generic;

// 英雄技能数据: a hero's talent skills by skill id.
public class RoleSkillDatas
{
    private Dictionary<int, RoleTalentSkillData> m_TalentSkills = new Dictionary<int, RoleTalentSkillData>();

    public Dictionary<int, RoleTalentSkillData> GetAllTalentSkills()
    {
        return m_TalentSkills;
    }
}
