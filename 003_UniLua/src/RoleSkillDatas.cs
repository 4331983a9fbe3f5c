using System.Collections.Generic;

/// <summary>
/// A hero's talent skills by skill id.
/// </summary>
public class RoleSkillDatas
{
    private Dictionary<int, RoleTalentSkillData> m_TalentSkills = new Dictionary<int, RoleTalentSkillData>();
    private RoleSkillData m_EquipSkill;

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
            if (talent.Value.CurrentLevel <= 0)
            {
                continue;
            }
            TalentSkillConfig config = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(talent.Key);
            if (config != null && config.Skill != 0)
            {
                skills.Add(new RoleSkillData(config.Skill));
            }
        }
        return skills;
    }

    /// <summary>
    /// The level the server gives for one talent (id 0: an unused talent place).
    /// </summary>
    public void SetTalentSkillLevel(int skillId, int level)
    {
        Talent(skillId).CurrentLevel = level;
    }

    // A talent the hero's quality opens for free: raised to the level unless it is already there.
    public void UpgradeTalentSkillLevelToLevel(int skillId, int level)
    {
        RoleTalentSkillData talent = Talent(skillId);
        if (talent.CurrentLevel < level)
        {
            talent.CurrentLevel = level;
        }
    }

    // The skill the worn equipment gives (an empty one when it gives none).
    public void AddEquipSkill(RoleSkillData skill)
    {
        m_EquipSkill = skill;
    }

    // Every active skill of the hero by its id: its talents' skills and its equipment's.
    public Dictionary<int, RoleSkillData> GetAllActiveSkills()
    {
        Dictionary<int, RoleSkillData> skills = new Dictionary<int, RoleSkillData>();
        foreach (RoleTalentSkillData talent in m_TalentSkills.Values)
        {
            if (talent.TalentSkillConfigData != null && talent.TalentSkillConfigData.Skill != 0)
            {
                skills[talent.TalentSkillConfigData.Skill] = new RoleSkillData(talent.TalentSkillConfigData.Skill);
            }
        }
        if (m_EquipSkill != null && m_EquipSkill.SkillId != 0)
        {
            skills[m_EquipSkill.SkillId] = m_EquipSkill;
        }
        return skills;
    }

    private RoleTalentSkillData Talent(int skillId)
    {
        RoleTalentSkillData talent;
        if (!m_TalentSkills.TryGetValue(skillId, out talent))
        {
            talent = new RoleTalentSkillData();
            talent.TalentSkillConfigData = skillId == 0 ? null : Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(skillId);
            m_TalentSkills.Add(skillId, talent);
        }
        return talent;
    }
}
