// 战斗角色数据: a hero as it enters combat.
public class ActorData
{
    public RoleData m_RoleData;

    public ActorData(RoleData role)
    {
        m_RoleData = role;
    }
}
