using System.Collections.Generic;

// 英雄技能数据: a hero's talent skills by skill id.
public class RoleSkillDatas
{
    private Dictionary<int, RoleTalentSkillData> m_TalentSkills = new Dictionary<int, RoleTalentSkillData>();

    public Dictionary<int, RoleTalentSkillData> GetAllTalentSkills()
    {
        return m_TalentSkills;
    }

    // The active skills of the talents learnt (level above 0), as the TalentSkill rows name them.
    public List<RoleSkillData> GetEnabledActiveSkills()
    {
        List<RoleSkillData> skills = new List<RoleSkillData>();
        foreach (KeyValuePair<int, RoleTalentSkillData> talent in m_TalentSkills)
        {
            TalentSkillConfig config = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(talent.Key);
            if (talent.Value.CurrentLevel > 0 && config != null && config.Skill != 0)
            {
                skills.Add(new RoleSkillData(config.Skill));
            }
        }
        return skills;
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
