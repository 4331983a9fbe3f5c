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
}
