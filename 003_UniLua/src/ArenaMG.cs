using System.Collections.Generic;

/// <summary>
/// The arena's teams, one line-up a round: the player's chosen heroes against the opponent's.
/// </summary>
public class ArenaMG : Singleton<ArenaMG>
{
    public List<List<RoleData>> m_SelfTeam = new List<List<RoleData>>();
    public List<List<RoleData>> m_EnemyTeam = new List<List<RoleData>>();

    public void InitTeamData()
    {
        m_SelfTeam.Clear();
        m_EnemyTeam.Clear();
        m_SelfTeam.Add(new List<RoleData>(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole));
        m_EnemyTeam.Add(new List<RoleData>(Singleton<DataCenter>.Ins.enemyPlayer.choosedRole));
    }
}
