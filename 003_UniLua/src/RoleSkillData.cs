/// <summary>
/// One active skill of a hero (a SkillMain id), with the icon and text of its sub skill's ActiveSkill row.
/// </summary>
public class RoleSkillData
{
    public int SkillId;
    public string SkillIconAtlas;
    public string SkillIconName;
    public string SkillDesc;

    // An empty place: no skill.
    public RoleSkillData()
    {
    }

    public RoleSkillData(int skillId)
    {
        SkillId = skillId;
        SkillMainConfig main;
        if (!Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfig().TryGetValue(skillId, out main))
        {
            return;
        }
        ActiveSkillConfig active = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(main.SubSkillID);
        if (active != null)
        {
            SkillIconAtlas = active.IconAtlas;
            SkillIconName = active.IconName;
            SkillDesc = active.Describe;
        }
    }
}
