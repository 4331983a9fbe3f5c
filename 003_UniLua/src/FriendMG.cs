using System.Collections.Generic;

/// <summary>
/// The friend duel's two teams as the level starts with them; each death takes a hero off its side. The
/// duel is won when the friend's heroes are all dead, lost when the player's are or its time is up.
/// </summary>
public class FriendMG : Singleton<FriendMG>
{
    private List<RoleData> m_SelfTeam = new List<RoleData>();
    private List<RoleData> m_EnemyTeam = new List<RoleData>();

    // The level's data: the player's heroes and the friend's (RoleData arrays); a death is found by the uid the
    // level gave its hero (SceneManager.CreateActor).
    public void InitTeamData(Dictionary<int, object> oneLevelData)
    {
        m_SelfTeam.Clear();
        m_EnemyTeam.Clear();
        m_SelfTeam.AddRange((RoleData[])oneLevelData[(int)DataRpyType.RT_SelfTeamData]);
        m_EnemyTeam.AddRange((RoleData[])oneLevelData[(int)DataRpyType.RT_EnemyTeamData]);
    }

    public void OnActorDie(int targetid)
    {
        m_SelfTeam.RemoveAll(role => role.heroID == targetid);
        m_EnemyTeam.RemoveAll(role => role.heroID == targetid);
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
