/// <summary>
/// Holds one job's equipment, fashion, level cap and class-change requirements, copied from the
/// actor config table when built with an id. An id of 0 leaves every default (null name, zero
/// numbers). A missing config row keeps the id but nothing else, after logging a warning. The
/// parameterless constructor performs no lookup.
/// </summary>
public class RoleActorData
{//职业
    public int configID;
    public string ProfessionName = null;//职业名字
    public int EquipType;//装备类型
    public int WeaponEquip1;//装备1
    public int WeaponEquip2;//装备2
    public int FashionType;//时装类型
    public int MaxLevel = 0;//最高等级
    public int ClassChange1 = 0;//需要等级
    public int ClassChangeItem1 = 0;//转职1需要物品
    public int ClassChange2 = 0;//需要等级
    public int ClassChangeItem2 = 0;//转职2需要物品

    public RoleActorData()//无参数构造方法
    {

    }
    public RoleActorData(int actorConfigId)//有参数构造方法
    {
        if (actorConfigId == 0)
            return;
        configID = actorConfigId;
        ActorConfig cfg = Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(configID);
        if (cfg == null)
        {
            DebugEx.Warn("ActorTable Has error");
            return;
        }
        ProfessionName = cfg.ProfessionName;
        EquipType = cfg.EquipType;
        WeaponEquip1 = cfg.WeaponEquip1;
        WeaponEquip2 = cfg.WeaponEquip2;
        FashionType = cfg.FashionType;
        MaxLevel = cfg.MaxLevel;
        ClassChange1 = cfg.ClassChange1;
        ClassChangeItem1 = cfg.ClassChangeItem1;
        ClassChange2 = cfg.ClassChange2;
        ClassChangeItem2 = cfg.ClassChangeItem2;
    }
}
