/// <summary>
/// One active skill of a combat actor: its cooldown, the wait before its first cast, when it was cast last.
/// </summary>
public class SkillCDData
{
    public int SkillId;
    public float SkillCD;
    public float skillStartCD;
    public float LastSkillCastTimeStamp;
    // Casts still on their way; a new one waits for them.
    public int SkillCDCount;

    // The cooldown is the ActiveSkill row's Cool (ms) of the skill's sub skill; the first cast waits one cooldown.
    public SkillCDData(int skillId)
    {
        SkillId = skillId;
        SkillMainConfig main = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(skillId);
        ActiveSkillConfig active = main == null ? null : Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(main.SubSkillID);
        SkillCD = active == null ? 0 : active.Cool / 1000f;
        skillStartCD = SkillCD;
    }
}
