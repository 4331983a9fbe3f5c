// 英雄数据: one hero of a player.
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
    public RoleSkillDatas _skillDatas = new RoleSkillDatas();
    private int m_EvoloveStar;

    public string _ImageIcon;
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

    // Basic: the actor's level-1 attributes plus their growth for each level above 1; Total: the sum of
    // the kinds from Basic to HeroEvolve (the columns after them are partial sums).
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
    }
}
