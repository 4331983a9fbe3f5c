/// <summary>
/// The badges of the role screen's buttons: whether a hero can take experience, strengthen a piece it
/// wears or learn a talent.
/// </summary>
public static class MainSceneNotice
{
    // A hero below the level cap (the corps level plus the HeroLevel setting) can take experience.
    public static bool CheckCanUseHeroExpDrugItem(int heroLevel)
    {
        Setting1Config setting = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
        return setting != null && heroLevel < Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + setting.Value;
    }

    // A piece it wears is strengthened below the hero's level.
    public static bool CheckHeroCanEquipStrength(RoleData hero)
    {
        foreach (int itemId in hero._equipments)
        {
            ItemData item;
            if (itemId != 0 && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(itemId, out item) && item.GetStrengthenLv() < hero._Level)
            {
                return true;
            }
        }
        return false;
    }

    // A talent not learnt yet whose opening level the hero has reached.
    public static bool CheckHeroTalentSkill(RoleData hero)
    {
        foreach (RoleTalentSkillData talent in hero._skillDatas.GetAllTalentSkills().Values)
        {
            if (talent.CurrentLevel == 0 && talent.TalentSkillConfigData != null && talent.TalentSkillConfigData.OpenLevel <= hero._Level)
            {
                return true;
            }
        }
        return false;
    }
}
