/// <summary>
/// Builds a hero's data from the design tables; the callers then set what the server says of it.
/// </summary>
public static class RoleDataMG
{
    /// <summary>
    /// The actor's hero at the level, one star, quality 1, with its name and icon from ActorCommon.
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
        }
        role.SetQuality(1, true);
        return role;
    }
}
