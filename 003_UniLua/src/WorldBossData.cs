using Cmd;

public class WorldBossData
{
    /// <summary>
    /// 界面上角色伤害
    /// </summary>
    public int m_iHurtValue = 0;
    /// <summary>
    /// 世界Boss信息
    /// </summary>
    public WorldBossInfo m_WorldBossInfo;
    /// <summary>
    /// 角色列表信息
    /// </summary>
    public BossRoleList m_BossRoleList;
    /// <summary>
    /// 角色奖励数据
    /// </summary>
    public ItemList_Response m_BossResult;
    /// <summary>
    /// 当前角色数据
    /// </summary>
    public WorldBossRole m_WorldBossRole;
}
