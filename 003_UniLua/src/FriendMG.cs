using System.Collections.Generic;

// 好友切磋: the friend duel's two teams as the level starts with them; each death takes a hero off its side. The
// duel is won when the friend's heroes are all dead, lost when the player's are or its time is up.
public class FriendMG : Singleton<FriendMG>
{
    private List<int> m_SelfTeam = new List<int>();
    private List<int> m_EnemyTeam = new List<int>();

    // The level's data: the player's heroes and the friend's (RoleData arrays).
    public void InitTeamData(Dictionary<int, object> oneLevelData)
    {
        m_SelfTeam.Clear();
        m_EnemyTeam.Clear();
        foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_SelfTeamData])
        {
            m_SelfTeam.Add(role.heroID);
        }
        foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_EnemyTeamData])
        {
            m_EnemyTeam.Add(role.heroID);
        }
    }

    public void OnActorDie(int targetid)
    {
        m_SelfTeam.Remove(targetid);
        m_EnemyTeam.Remove(targetid);
    }

    public COMBATRESULT currentBattleResult()
    {
        if (m_EnemyTeam.Count == 0)
        {
            return COMBATRESULT.Win;
        }
        if (m_SelfTeam.Count == 0 || Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec <= 0)
        {
            return COMBATRESULT.Lose;
        }
        return COMBATRESULT.None;
    }
}
