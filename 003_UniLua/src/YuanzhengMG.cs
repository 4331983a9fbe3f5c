using System.Collections.Generic;
using Cmd;

/// <summary>
/// 远征: the life each hero has left in the expedition, the player's and the opponent's, as the
/// server's tower info gives it.
/// </summary>
public class YuanzhengMG : Singleton<YuanzhengMG>
{
    // Life in thousandths of a hero's full life. A hero with no record has not fought yet: whole.
    public const int FullHp = 1000;

    private Dictionary<int, int> m_MyHeroHp = new Dictionary<int, int>();
    private Dictionary<int, int> m_EnemyHeroHp = new Dictionary<int, int>();

    /// <summary>
    /// The server's tower info: the floor reached (a level config id, 0 before the first), the
    /// resets left and both sides' life.
    /// </summary>
    public void SetTowerInfo(ExpeditionTowerInfo info)
    {
        Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx = info.curr_toweridx;
        Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount = info.reset_count;
        SetHeroHp(info.my_hero_state, info.enemy_hero_state);
    }

    private void SetHeroHp(List<HeroHPInfo> myHeros, List<HeroHPInfo> enemyHeros)
    {
        m_MyHeroHp.Clear();
        foreach (HeroHPInfo info in myHeros)
        {
            m_MyHeroHp[info.heroid] = info.hp;
        }
        m_EnemyHeroHp.Clear();
        foreach (HeroHPInfo info in enemyHeros)
        {
            m_EnemyHeroHp[info.heroid] = info.hp;
        }
    }

    public int getHeroHpById(int heroId)
    {
        int hp;
        return m_MyHeroHp.TryGetValue(heroId, out hp) ? hp : FullHp;
    }

    public int getEnemyHeroHpById(int heroId)
    {
        int hp;
        return m_EnemyHeroHp.TryGetValue(heroId, out hp) ? hp : FullHp;
    }

    /// <summary>
    /// The level's heroes enter with the life they kept (LevelKeyType.KeyType_HeroHp: hero id to thousandths),
    /// the player's from its record and, withEnemy, the enemy team's from theirs.
    /// </summary>
    public void setRoleDataHp(Dictionary<int, object> oneLevelData, bool withEnemy)
    {
        Dictionary<int, int> hp = new Dictionary<int, int>();
        foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_SelfTeamData])
        {
            hp[role.heroID] = getHeroHpById(role._ConfigId);
        }
        if (withEnemy)
        {
            foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_EnemyTeamData])
            {
                hp[role.heroID] = getEnemyHeroHpById(role._ConfigId);
            }
        }
        oneLevelData[(int)LevelKeyType.KeyType_HeroHp] = hp;
    }

    /// <summary>
    /// The expedition's team: a hero with no life left stays out.
    /// </summary>
    public void InitTeamData(Dictionary<int, object> oneLevelData)
    {
        Dictionary<int, int> hp = (Dictionary<int, int>)oneLevelData[(int)LevelKeyType.KeyType_HeroHp];
        List<RoleData> alive = new List<RoleData>();
        foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_SelfTeamData])
        {
            if (hp[role.heroID] > 0)
            {
                alive.Add(role);
            }
            else
            {
                hp.Remove(role.heroID);
            }
        }
        oneLevelData[(int)DataRpyType.RT_SelfTeamData] = alive.ToArray();
    }
}
