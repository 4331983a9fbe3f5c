using System.Collections.Generic;

// 英雄技能数据: a hero's talent skills by skill id.
public class RoleSkillDatas
{
    private Dictionary<int, RoleTalentSkillData> m_TalentSkills = new Dictionary<int, RoleTalentSkillData>();

    public Dictionary<int, RoleTalentSkillData> GetAllTalentSkills()
    {
        return m_TalentSkills;
    }

    /// <summary>
    /// The level the server gives for one talent; an id of 0 is an unused talent place.
    /// </summary>
    public void SetTalentSkillLevel(int skillId, int level)
    {
        if (skillId == 0)
        {
            return;
        }
        RoleTalentSkillData talent;
        if (!m_TalentSkills.TryGetValue(skillId, out talent))
        {
            talent = new RoleTalentSkillData();
            m_TalentSkills.Add(skillId, talent);
        }
        talent.CurrentLevel = level;
    }
}
