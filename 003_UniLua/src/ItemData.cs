/*
 * Models one bag item and derives its stats. An item is built from a config id, from a server item
 * response, or by copying another item, and ItemDataToItemDataResponse turns it back into a
 * response. CalculateAttribute scales the base value by the strengthen level, adds socketed items
 * and random attributes into a fresh AttributeData, then computes fightingCapacity from it.
 * SetStrengthenLv reruns this, so changing the level through it keeps the stats current.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One random attribute: randomMagicType is the attribute index passed to
/// AttributeData.UpdateAttribute, randomMagicValue the amount.
/// </summary>
public class RandomMagicInfo
{
    public int randomMagicType;
    public int randomMagicValue;
}

/// <summary>
/// 背包物品实例
/// </summary>
public class ItemData
{
    public int _itemId;                               // ItemData 表 随机生成一个ID
    public int heroID;                                // 英雄ID

    /// <summary>
    /// 名称
    /// </summary>
    public string _name
        ;
    /// <summary>
    /// 描述
    /// </summary>
    public string _describe;
    /// <summary>
    /// 配置文件id
    /// </summary>
    public int _ConfigId;

    public int _inBag;                              // 物品在背包的位置
    public int identify;                            // 特性 0：未界定  1：已界定

    public int AvatarID;		                      //道具对应装备外观的ID
    //物品类型
    public int _type;
    //物品子类型
    public int _Subtype;
    //自动放入背包类型
    public int _PackType;
    //等级
    public int _needLv;
    /// <summary>
    /// 品质
    /// </summary>
    public int _quality;
    /// <summary>
    /// 卖店价格
    /// </summary>
    public int _sellPrice;
    //叠加需求
    public int _overlay;
    //背包物品数量
    public int itemnum;

    //物品基础属性
    public int _basicAttribute;
    public int _basicValue;
    public int _basicValueChange;

    /// <summary>
    /// 图片所属图集
    /// </summary>
    public string _iconAtlas;
    /// <summary>
    /// 图标
    /// </summary>
    public string _iconName;

    public int _randomMagicAttributeNum;	//随机属性自身属性个数
    public int fightingCapacity;
    public int _SortValue;

    public AttributeData m_Attribute = new AttributeData();

    /// <summary>
    /// Changes made through SetStrengthenLv also recalculate the attributes and fighting capacity;
    /// the constructors set it directly.
    /// </summary>
    private int _strengthenLv;
    public int GetStrengthenLv() { return _strengthenLv; }
    public void SetStrengthenLv(int value) { _strengthenLv = value; CalculateAttribute(); }
    /// <summary>
    /// A value of -1 means the config has no socket there, 0 an empty socket, and anything above 0
    /// is the item config id of a socketed item.
    /// </summary>
    public int[] _hole = new int[3];

    public List<RandomMagicInfo> _randomMagic = new List<RandomMagicInfo>();       // 装备的随机属性类型 和 该属性的数值

    public ItemData()
    {

    }

    /// <summary>
    /// Copies fields one by one: _hole gets its own array values, but _randomMagic shares the
    /// source's list, so changing one item's random attributes changes the other's. m_Attribute
    /// stays a fresh AttributeData and fightingCapacity zero until CalculateAttribute runs.
    /// </summary>
    public ItemData(ItemData data)
    {
        _itemId = data._itemId;
        itemnum = data.itemnum;
        _ConfigId = data._ConfigId;
        _iconAtlas = data._iconAtlas;
        _iconName = data._iconName;
        heroID = data.heroID;
        _name = data._name;
        _describe = data._describe;
        _type = data._type;
        _Subtype = data._Subtype;
        _PackType = data._PackType;
        _needLv = data._needLv;
        _quality = data._quality;
        _sellPrice = data._sellPrice;
        _overlay = data._overlay;
        _basicAttribute = data._basicAttribute;
        _basicValue = data._basicValue;
        _basicValueChange = data._basicValueChange;
        AvatarID = data.AvatarID;
        _hole[0] = data._hole[0];
        _hole[1] = data._hole[1];
        _hole[2] = data._hole[2];
        _randomMagicAttributeNum = data._randomMagicAttributeNum;
        _randomMagic = data._randomMagic;
        _strengthenLv = data._strengthenLv;
        _SortValue = data._SortValue;

    }

    /// <summary>
    /// Config defaults are applied first so the server values below override them, e.g. itemnum 1
    /// and the config's socket layout.
    /// </summary>
    public ItemData(Cmd.ItemData_Response itemData)
    {
        InitWithConfigId(itemData.templateidx);

        _itemId = itemData.itemidx;
        heroID = itemData.herotid;
        itemnum = itemData.itemnum;

        _strengthenLv = itemData.level;

        // Entries of type 0 are dropped; the rest keep server order.
        foreach (Cmd.Eqiup_MagicValue keyvalue in itemData.list)
        {
            if (keyvalue.type != 0)
            {
                RandomMagicInfo it = new RandomMagicInfo();
                it.randomMagicType = keyvalue.type;
                it.randomMagicValue = keyvalue.value;
                _randomMagic.Add(it);
            }
        }

        _hole[0] = itemData.hole_1;
        _hole[1] = itemData.hole_2;
        _hole[2] = itemData.hole_3;


        // Runs last because it reads _strengthenLv, _hole and _randomMagic set above.
        CalculateAttribute();
    }

    public ItemData(int configID)
    {
        InitWithConfigId(configID);
    }

    /// <summary>
    /// Mirror of the response constructor: writes back config id, item id, hero, count, level,
    /// every random attribute and the three socket values.
    /// </summary>
    public Cmd.ItemData_Response ItemDataToItemDataResponse()
    {
        Cmd.ItemData_Response itemData = new Cmd.ItemData_Response();

        itemData.templateidx = this._ConfigId;
        itemData.itemidx = this._itemId;
        itemData.herotid = this.heroID;
        itemData.itemnum = this.itemnum;

        itemData.level = this._strengthenLv;

        foreach (RandomMagicInfo i in this._randomMagic)
        {
            Cmd.Eqiup_MagicValue it = new Cmd.Eqiup_MagicValue();
            it.type = i.randomMagicType;
            it.value = i.randomMagicValue;
            itemData.list.Add(it);
        }

        itemData.hole_1 = this._hole[0];
        itemData.hole_2 = this._hole[1];
        itemData.hole_3 = this._hole[2];


        return itemData;
    }

    /// <summary>
    /// 道具初始化
    /// </summary>
    private void InitWithConfigId(int configID)
    {
        // Every field below is read from the item table row for configID, and itemnum defaults to
        // 1.
        _ConfigId = configID;

        if (Singleton<ConfigMG>.Ins.m_ItemTable.GetConfig().ContainsKey(configID))
        {

        }

        _iconAtlas = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).IconAtlas;
        _iconName = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).IconName;

        itemnum = 1;


        _name = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).NameKey);
        _describe = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Remark);
        _type = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Type;
        _Subtype = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).SubType;
        _PackType = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).PackType;
        _needLv = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Level;
        _quality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Quality;
        _sellPrice = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).SellPrice;
        _overlay = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Overlay;
        _sellPrice = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).SellPrice;
        _basicAttribute = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).BasicAttribute;
        _basicValue = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).BasicValue;
        _basicValueChange = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).BasicValueChange;
        AvatarID = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).AvatarID;
        // A socket value of 0 in the config becomes -1 and any other value becomes 0, the
        // empty-socket marker that CalculateAttribute skips.
        _hole[0] = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Hole1 == 0 ? -1 : 0;
        _hole[1] = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Hole2 == 0 ? -1 : 0;
        _hole[2] = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Hole3 == 0 ? -1 : 0;
        _randomMagicAttributeNum = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).RandomMagicNum;
        _SortValue = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Sort;


    }

    /// <summary>
    /// 计算当前属性增加值
    /// </summary>
    public void CalculateAttribute()
    {
        // The strengthen level sets _basicValue before the attribute is built from it.
        UpdateBasicValueByStrengthenLv();
        // A new AttributeData is filled and only then assigned, so stats from an earlier
        // calculation do not accumulate.
        AttributeData tempAttribut = new AttributeData();

        // Attributes below 100 add a flat value at that index; 100 and up add a percentage at
        // index attribute % 100, e.g. 103 goes to percent slot 3.
        if (this._basicAttribute < 100)
        {
            tempAttribut._PropertiesChangeByValue[this._basicAttribute] = this._basicValue;
        }
        else
        {
            tempAttribut._PropertiesChangeByPercent[this._basicAttribute % 100] = this._basicValue;
        }

        for (int i = 0; i < 3; i++)
        {
            // Only sockets holding a config id (above 0) count; the socketed item's own
            // BasicAttribute and BasicValue are added.
            if (this._hole[i] > 0)
            {
                int id = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(this._hole[i]).BasicAttribute;
                int value = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(this._hole[i]).BasicValue;

                tempAttribut.UpdateAttribute(id, value);
            }
        }

        foreach (RandomMagicInfo i in this._randomMagic)
        {
            tempAttribut.UpdateAttribute(i.randomMagicType, i.randomMagicValue);
        }

        m_Attribute = tempAttribut;
        CalculateFightingCapacity();
    }

    private void UpdateBasicValueByStrengthenLv()
    {
        // reference to table equit_strengthen
        // 第一位：420000000装备，第二位：1有源力效果类型，第三位第四位第五位：0，第六位0（有源力模块要求：固定增加10%）
        int id = 420000000 + _type * 100000 + _strengthenLv;
        // Base id example: _type 2 at level 5 gives 420200005; type 5 with subtype 2 gets another
        // 100000, e.g. 420600005 at level 5.
        if (_type == 5 && _Subtype == 2)
        {
            id += 100000;
        }

        // Without a strengthen row for this id, _basicValue keeps its previous value.
        if (!Singleton<ConfigMG>.Ins.m_EquitStrengthenTable.GetConfig().ContainsKey(id))
        {
            return;
        }

        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId);
        // Scales from the config's base value, not the current _basicValue, so repeated calls do
        // not compound: base 100, level 5 and Reinforcement 10 give 100 + 100*5*10/100 = 150. The
        // product becomes float before dividing by 100, and the int cast truncates.
        _basicValue = (int)(itemConfig.BasicValue + itemConfig.BasicValue * _strengthenLv * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("Reinforcement").Value * 1.0f / 100);
    }

    private void CalculateFightingCapacity()
    {
        if (m_Attribute == null)
        {
            DebugEx.Error("m_Attribute is null");
            return;
        }
        float Attack = m_Attribute._PropertiesChangeByValue[3];
        float Defense = m_Attribute._PropertiesChangeByValue[4];
        m_Attribute._PropertiesChangeByValue[1] = m_Attribute._PropertiesChangeByValue[5]; //将魔法防御映射到逻辑服类型
        float MagicDefense = m_Attribute._PropertiesChangeByValue[1];
        float CriticalRate = m_Attribute._PropertiesChangeByValue[9];
        float DodgeRate = m_Attribute._PropertiesChangeByValue[8];
        int MaxHp = m_Attribute._PropertiesChangeByValue[10];

        // Flat value plus percentage/100: flat 2 with 50 percent gives 2.5.
        float AttackSpeeup = (m_Attribute._PropertiesChangeByValue[7] + m_Attribute._PropertiesChangeByPercent[7] / 100.0f);
        float MagicAttack = (m_Attribute._PropertiesChangeByValue[2] + m_Attribute._PropertiesChangeByPercent[2] / 100.0f);
        // buff复合影响后的CD
        float CDEfect = (m_Attribute._PropertiesChangeByValue[6] + m_Attribute._PropertiesChangeByPercent[6] / 100.0f);

        // Weighted sum truncated to int: attack 10, defense 5 and max HP 200 with all else 0 give
        // 40 + 5 + 200 = 245.
        this.fightingCapacity = (int)(MagicDefense * 0.2f + Attack * 4 + Defense * 1 + DodgeRate * 1 + CriticalRate * 1 + MaxHp * 1 + MagicAttack * 2.5f + AttackSpeeup * 2.5f + CDEfect * 5);
    }
}
