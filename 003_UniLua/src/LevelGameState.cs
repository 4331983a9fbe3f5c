using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Level state: entered with the level's data (a dictionary keyed by DataRpyType): the combat's data is set,
/// the level's scene loaded, the mode's logic made, the heroes (and an enemy team) put in it, what they need
/// preloaded, then the first room entered while the later rooms' monsters load.
/// </summary>
public class LevelGameState : iGameState
{
    public Dictionary<int, object> m_LevelData;

    public override IEnumerator InState(object addtionalInfo = null)
    {
        m_LevelData = addtionalInfo as Dictionary<int, object>;
        LevelConfig level = (LevelConfig)m_LevelData[(int)DataRpyType.RT_LevelCfg];
        CombatData combatData = Singleton<DataCenter>.Ins.m_CombatData;
        combatData.m_LevelConfig = level;
        combatData.m_Mode = (LevelMode)m_LevelData[(int)DataRpyType.RT_GameMode];
        combatData.m_CombatActorDatas.Clear();
        combatData.m_PlayerActorIds.Clear();
        combatData.killed = combatData.goblinEscaped = combatData.secondUsed = combatData.rank = 0;
        combatData.isEnd = combatData.isWon = false;
        AIMG.ListOfAI.Clear();

        // The level's scene; its root scales it to the screen in its first frame.
        yield return Application.LoadLevelAsync("SC_Level");
        yield return null;
        CombatSystem.Ins.initializeAllSystem();
        ((CombatUISystem)iCombatMG.getFromScene("CombatUISystem")).ShowLevelInfo(level);
        // The level's course; the guild boss level's own takes its place (it hands the other events to its base).
        if (combatData.m_Mode != LevelMode.GuildBoss)
        {
            new GameObject("LevelStatLogic").AddComponent<LevelStatLogic>();
        }
        if (combatData.m_Mode == LevelMode.FriendChallange)
        {
            // The duel's own course and end, after the level's (a death is counted before it is judged).
            LevelStateFriendLogic.CreateLevelStatFriendLogic();
            LevelWinOrLoseFriendLogic.CreateLevelStateWorldFriendLogic();
        }
        else if (combatData.m_Mode == LevelMode.GuildBoss)
        {
            // The guild boss level's course (the team's losses) and end (the damage sent).
            GuildLevelStatLogic.CreateLevelStatGoblinLogic();
            GuildLevelWinOrLostLogic.CreateLevelWinOrLoseBossLogic();
        }
        else
        {
            new GameObject("LevelWinOrLoseLogic").AddComponent<LevelWinOrLoseLogic>();
        }
        CombatItemDropSystem.CreateItemDropSystem();

        SceneManager.Ins.Init(level);
        List<RoleData> helpers = new List<RoleData>();
        foreach (RoleData role in (RoleData[])m_LevelData[(int)DataRpyType.RT_SelfTeamData])
        {
            combatData.m_PlayerActorIds.Add(role.heroID);
            if (role._IsBelongMe)
            {
                SceneManager.Ins.CreateActor(role, (int)GameCamp.Camp_1, true);
            }
            else
            {
                helpers.Add(role);
            }
        }
        PreLoadRes.Ins.PreLoad();
        while (!PreLoadRes.s_PreLoad)
        {
            yield return null;
        }
        // The preload takes the player's own heroes (the actors in the combat by then); the helpers (another
        // player's heroes, the guild boss level's) and the enemy team come after.
        foreach (RoleData role in helpers)
        {
            SceneManager.Ins.CreateActor(role, (int)GameCamp.Camp_1, true);
        }
        object enemies;
        if (m_LevelData.TryGetValue((int)DataRpyType.RT_EnemyTeamData, out enemies))
        {
            foreach (RoleData role in (RoleData[])enemies)
            {
                SceneManager.Ins.CreateActor(role, (int)GameCamp.Camp_2, true);
            }
        }
        // Heroes that kept part of their life from an earlier fight (the expedition's) enter with it.
        object lives;
        if (m_LevelData.TryGetValue((int)LevelKeyType.KeyType_HeroHp, out lives))
        {
            foreach (KeyValuePair<RoleData, int> life in (Dictionary<RoleData, int>)lives)
            {
                ActorData actor = combatData.m_CombatActorDatas[life.Key.heroID];
                actor._HP = actor._MaxHP * life.Value / YuanzhengMG.FullHp;
                CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Hud, life.Key.heroID, (float)actor._HP / actor._MaxHP);
            }
        }
        SceneManager.Ins.EnterNextRoom();
        PreLoadRes.Ins.SilentLoad();
    }

    public override IEnumerator OutState()
    {
        m_LevelData = null;
        AIMG.ListOfAI.Clear();
        yield return null;
    }
}
