using System.Collections.Generic;
using Cmd;
using Net;
using UnityEngine;

/// <summary>
/// The life each hero has left in the expedition, the player's and the opponent's, as the
/// server's tower info gives it; a floor's fight is prepared against its opponent's team.
/// </summary>
public class YuanzhengMG : Singleton<YuanzhengMG>
{
    // Life in thousandths of a hero's full life. A hero with no record has not fought yet: whole.
    public const int FullHp = 1000;

    private Dictionary<int, int> m_MyHeroHp = new Dictionary<int, int>();
    private Dictionary<int, int> m_EnemyHeroHp = new Dictionary<int, int>();
    // The opponents' uids, one for each floor from the first.
    private List<int> m_EnemyPlayers = new List<int>();
    // The floor whose fight is being prepared.
    private LevelInfo m_Level;

    /// <summary>
    /// The server's tower info: the floor reached (a level config id, 0 before the first), the
    /// resets left, the floors' opponents and both sides' life; the expedition's team starts from the
    /// player's heroes.
    /// </summary>
    public void SetTowerInfo(ExpeditionTowerInfo info)
    {
        Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx = info.curr_toweridx;
        Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount = info.reset_count;
        m_EnemyPlayers = info.enemy_player_list;
        SetHeroHp(info.my_hero_state, info.enemy_hero_state);
        Singleton<GlobalMG>.Ins.m_LoginControl.YuanzhengOutFightHeroInit();
    }

    /// <summary>
    /// An open floor chosen: its opponent's team is asked for (CP_TEAM_HEROS, whose handler hands an
    /// expedition's team on), then the team screen opens.
    /// </summary>
    public void PrepareFight(LevelInfo level)
    {
        m_Level = level;
        Singleton<DataCenter>.Ins.m_BattlePreparedType = BattlePrepareType.Yuanzheng;
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, OnEnemyTeam);
        RoleUid_Request request = new RoleUid_Request();
        // The first floor is level 130019000.
        request.uid = m_EnemyPlayers[level.ConfigId - 130019000];
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, request);
    }

    // The opponent's team is in: the team screen, whose start begins the floor's level.
    private void OnEnemyTeam(object _EventData)
    {
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, OnEnemyTeam);
        Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer = RoleDataMG.GetPlayerForTeam(_EventData);
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.EditYuanzhengRolePanel, false);
        EditYuanzhengRoleQueue queue = panel.GetComponent<EditYuanzhengRoleQueue>();
        queue._levelInfo = m_Level;
        int levelId = m_Level.ConfigId;
        queue.mCallback = () => Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Start_Yuan_Zheng_Level_Btn, levelId);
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
    /// The level's heroes enter with the life they kept (LevelKeyType.KeyType_HeroHp: hero to thousandths),
    /// the player's from its record and, withEnemy, the enemy team's from theirs.
    /// </summary>
    public void setRoleDataHp(Dictionary<int, object> oneLevelData, bool withEnemy)
    {
        Dictionary<RoleData, int> hp = new Dictionary<RoleData, int>();
        foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_SelfTeamData])
        {
            hp[role] = getHeroHpById(role._ConfigId);
        }
        if (withEnemy)
        {
            foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_EnemyTeamData])
            {
                hp[role] = getEnemyHeroHpById(role._ConfigId);
            }
        }
        oneLevelData[(int)LevelKeyType.KeyType_HeroHp] = hp;
    }

    /// <summary>
    /// The expedition's team: a hero with no life left stays out.
    /// </summary>
    public void InitTeamData(Dictionary<int, object> oneLevelData)
    {
        Dictionary<RoleData, int> hp = (Dictionary<RoleData, int>)oneLevelData[(int)LevelKeyType.KeyType_HeroHp];
        List<RoleData> alive = new List<RoleData>();
        foreach (RoleData role in (RoleData[])oneLevelData[(int)DataRpyType.RT_SelfTeamData])
        {
            if (hp[role] > 0)
            {
                alive.Add(role);
            }
            else
            {
                hp.Remove(role);
            }
        }
        oneLevelData[(int)DataRpyType.RT_SelfTeamData] = alive.ToArray();
    }
}
