/// <summary>
/// One hero of a player.
/// </summary>
public class RoleData
{
    public int heroID;
    public int _ConfigId;
    public int _Level;
    public HeroDefenseType _DefenseType;
    // Whose hero it is: the player's own, or a helper's (with its owner's name); the gear it wears by place.
    public bool _IsBelongMe = true;
    public string _OwnPlayerName;
    public System.Collections.Generic.Dictionary<GearType, int> _Gears = new System.Collections.Generic.Dictionary<GearType, int>();
    // A helper's hero wears its owner's gear, which is not in the player's bag.
    public Cmd.ItemList_Response equipList = new Cmd.ItemList_Response();
    public RoleSkillDatas _skillDatas = new RoleSkillDatas();
    private int m_EvoloveStar;

    public string _ImageIcon;
    public string _Name;
    public HeroAttackType _AttackType;
    // The profession's equipment rules (weapon kinds, armour, fashion).
    public RoleActorData _ActorData;
    // The bag index of the item worn at each place (HeroEquipType), 0 for none.
    public int[] _equipments = new int[7];
    public int fightingCapacity;
    // Experience within the current level, and toward the next quality.
    public int exptub;
    public int expQuality;
    private int m_Quality;
    // One column per RoleAttributeDataType.
    public AttributeData[] m_AttributeDatas = new AttributeData[(int)RoleAttributeDataType.Count];

    public RoleData()
    {
        for (int i = 0; i < m_AttributeDatas.Length; i++)
        {
            m_AttributeDatas[i] = new AttributeData();
        }
    }

    public int GetEvoloveStar()
    {
        return m_EvoloveStar;
    }

    public void SetEvoloveStar(int star)
    {
        m_EvoloveStar = star;
    }

    // The most stars the hero can reach: its hero shop row's AdvancedLevelMax, else the stars a hero can hold.
    public int GetMaxEvoloveStar()
    {
        foreach (HeroShopConfig config in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
        {
            if (config.ActorHeroID == _ConfigId)
            {
                return config.AdvancedLevelMax;
            }
        }
        return UIGlobalData.ms_iHeroStarMaxNum;
    }

    public int GetQuality()
    {
        return m_Quality;
    }

    /// <summary>
    /// With isCalculate the attribute columns are worked out again for the hero's level.
    /// </summary>
    public void SetQuality(int quality, bool isCalculate)
    {
        m_Quality = quality;
        if (isCalculate)
        {
            CalculateAttribute();
        }
    }

    // The attribute columns again with the gear given (a helper's, not in the bag, or what the player's hero
    // wears): Equip is its items' sum.
    public void CalculateHeroAttribute(Cmd.ItemList_Response equip)
    {
        AttributeData gear = new AttributeData();
        foreach (Cmd.ItemData_Response item in equip.list)
        {
            AttributeData attribute = new ItemData(item).m_Attribute;
            for (int i = 0; i < gear._PropertiesChangeByValue.Length; i++)
            {
                gear._PropertiesChangeByValue[i] += attribute._PropertiesChangeByValue[i];
                gear._PropertiesChangeByPercent[i] += attribute._PropertiesChangeByPercent[i];
            }
        }
        m_AttributeDatas[(int)RoleAttributeDataType.Equip] = gear;
        CalculateAttribute();
    }

    // Basic: the actor's level-1 attributes plus their growth for each level above 1; Talent: each learnt
    // talent's attribute at its level, rounded as the quality screen shows it; Equip stays as the gear last given;
    // Total: the sum of the kinds from Basic to HeroEvolve (the columns after them are partial sums).
    private void CalculateAttribute()
    {
        AttributeData basic = new AttributeData();
        ActorAttributeConfig config;
        if (Singleton<ConfigMG>.Ins.m_ActorAttributeTable.GetConfig().TryGetValue(_ConfigId, out config))
        {
            int grownLevels = _Level > 1 ? _Level - 1 : 0;
            basic.UpdateAttribute((int)PropertyType.PT_LifeMaxValue, config.LifeMaxValue + config.LifeGrow * grownLevels);
            basic.UpdateAttribute((int)PropertyType.PT_AttackValue, config.AttackValue + config.AttackGrow * grownLevels);
            basic.UpdateAttribute((int)PropertyType.PT_DefenceValue, config.DefenceValue + config.DefenceGrow * grownLevels);
            basic.UpdateAttribute((int)PropertyType.PT_HitPrec, config.HitPrec);
            basic.UpdateAttribute((int)PropertyType.PT_EngPrec, config.EngPrec);
            basic.UpdateAttribute((int)PropertyType.PT_CritPrec, config.CritPrec);
        }
        m_AttributeDatas[(int)RoleAttributeDataType.Basic] = basic;

        AttributeData talent = new AttributeData();
        foreach (RoleTalentSkillData skill in _skillDatas.GetAllTalentSkills().Values)
        {
            if (skill.CurrentLevel > 0 && skill.TalentSkillConfigData != null)
            {
                TalentSkillConfig row = skill.TalentSkillConfigData;
                talent.UpdateAttribute(row.InitAtrri, (row.Number + row.Growing * (skill.CurrentLevel - 1) + 5) / 10);
            }
        }
        m_AttributeDatas[(int)RoleAttributeDataType.Talent] = talent;

        AttributeData total = new AttributeData();
        for (int col = (int)RoleAttributeDataType.Basic; col <= (int)RoleAttributeDataType.HeroEvolve; col++)
        {
            for (int i = 0; i < total._PropertiesChangeByValue.Length; i++)
            {
                total._PropertiesChangeByValue[i] += m_AttributeDatas[col]._PropertiesChangeByValue[i];
                total._PropertiesChangeByPercent[i] += m_AttributeDatas[col]._PropertiesChangeByPercent[i];
            }
        }
        m_AttributeDatas[(int)RoleAttributeDataType.Total] = total;

        // The fighting capacity weighs the total as an item's does.
        int[] value = total._PropertiesChangeByValue;
        fightingCapacity = (int)(value[(int)PropertyType.AP_Unknown3] * 0.2f + value[(int)PropertyType.PT_AttackValue] * 4 + value[(int)PropertyType.PT_DefenceValue]
            + value[(int)PropertyType.PT_EngPrec] + value[(int)PropertyType.PT_CritPrec] + value[(int)PropertyType.PT_LifeMaxValue]
            + value[(int)PropertyType.AP_Unknown2] * 2.5f + value[(int)PropertyType.PT_AttackSpeed] * 2.5f + value[(int)PropertyType.AP_Unknown4] * 5);
    }
}
