using System;

// 英雄数据工具: what the design tables say of a hero; the callers then set what the server says of it.
public static class RoleDataMG
{
    // The ActorAdvanced row of the actor at that star: 100800000 + (the part of the id above 100109000 + the part
    // above 100100000, at most 500) * 100 + the star, as the role screen builds it.
    public static int GetActorAdvancedIdByEvolveStar(int configId, int evolveStar)
    {
        return 100800000 + (Math.Max(configId - 100109000, 0) + Math.Min(configId - 100100000, 500)) * 100 + evolveStar;
    }

    /// <summary>
    /// The actor's hero at the level, one star, quality 1, with its icon and name from ActorCommon and its
    /// profession's equipment rules.
    /// </summary>
    public static RoleData GetRoleDataForPlayer(int actorId, int level)
    {
        RoleData role = new RoleData();
        role.heroID = actorId;
        role._ConfigId = actorId;
        role._Level = level;
        role.SetEvoloveStar(1);
        ActorCommonConfig common = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorId);
        if (common != null)
        {
            role._ImageIcon = common.ImageIcon;
            role._Name = Localization.instance.Get(common.Name);
        }
        role._ActorData = new RoleActorData(actorId);
        role.SetQuality(1, true);
        return role;
    }
}
