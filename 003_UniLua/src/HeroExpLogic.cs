/// <summary>
/// Hero experience: the potion chosen to feed heroes, and what experience does to a hero's level.
/// Each level's experience is the ActorExp row 110000000 + level; a hero rises no higher than the
/// corps level plus the "HeroLevel" setting.
/// </summary>
public static class HeroExpLogic
{
    // The config id of the selected experience potion, 0 when none is selected.
    public static int ms_iCurrentSelectExpDrugType;

    public static int GetHeroUpLevelNeedExp(int heroID, int level)
    {
        ActorExpConfig config = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(110000000 + level);
        return config == null ? 0 : config.LevelExp;
    }

    /// <summary>
    /// The hero's experience, level and the level's need after addExp more; the result is the bar's
    /// fill (experience over need). At the level cap the experience stops at the need.
    /// </summary>
    public static float GetHeroExpInfo(int heroID, int addExp, out int heroExp, out int expTub, out int heroLv)
    {
        RoleData role;
        if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroID, out role))
        {
            heroExp = 0;
            expTub = 0;
            heroLv = 0;
            return 0f;
        }
        Setting1Config setting = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
        int levelLimit = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + (setting == null ? 0 : setting.Value);

        heroLv = role._Level;
        heroExp = role.exptub + addExp;
        expTub = GetHeroUpLevelNeedExp(heroID, heroLv);
        while (expTub > 0 && heroExp >= expTub && heroLv < levelLimit)
        {
            heroExp -= expTub;
            heroLv++;
            expTub = GetHeroUpLevelNeedExp(heroID, heroLv);
        }
        if (heroLv >= levelLimit && heroExp > expTub)
        {
            heroExp = expTub;
        }
        return expTub > 0 ? (float)heroExp / expTub : 1f;
    }
}
