using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's scene: the actors' root, the rooms of monsters (the Level row's Monsters: rooms split by
/// ';', a room's ActorCommon ids by ','), and each frame the AIs and the fight's time.
/// </summary>
public class SceneManager : MonoBehaviour
{
    // Monsters' uids start here, above any hero's id.
    private const int c_MonsterUidBase = 100000;
    // A hero's uid taken in the combat moves on by this, as the guild helper's heroes are kept apart (LevelLogic).
    private const int c_TakenUidStep = 9000;

    static SceneManager _ins = null;
    // Found by its object's name, as CombatSystem is; null outside a level.
    public static SceneManager Ins
    {
        get
        {
            if (_ins == null)
            {
                GameObject go = GameObject.Find("SceneManager");
                if (go != null)
                    _ins = go.GetComponent<SceneManager>();
            }
            return _ins;
        }
    }

    private string[] m_Rooms = new string[0];
    private int m_Room = -1;
    private int m_NextMonsterUid = c_MonsterUidBase;
    private float m_FightTime;

    void OnDestroy()
    {
        _ins = null;
    }

    public void Init(LevelConfig level)
    {
        m_Rooms = level.Monsters.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
    }

    // The monster ids of the rooms from begin to end (end left out); null when begin is past the last room.
    public List<int> GetProduceMonsterIDs(int begin, int end)
    {
        if (begin >= m_Rooms.Length)
        {
            return null;
        }
        List<int> ids = new List<int>();
        for (int i = begin; i < end && i < m_Rooms.Length; i++)
        {
            foreach (string id in m_Rooms[i].Split(','))
            {
                ids.Add(int.Parse(id));
            }
        }
        return ids;
    }

    // A component of that type on a new object of the scene, among the actors.
    public Component AddSceneComponent(Type type, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one;
        return go.AddComponent(type);
    }

    // The actor's data (its role's total attributes, as the role screen shows them), object and AI; heroes
    // stand left, enemies right.
    // Its uid is its hero's id, moved on while taken (the same hero on both sides); the role keeps it.
    public void CreateActor(RoleData role, int team, bool isHero)
    {
        while (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(role.heroID))
        {
            role.heroID += c_TakenUidStep;
        }
        ActorData data = new ActorData(role);
        data._Team = team;
        int[] total = role.m_AttributeDatas[(int)RoleAttributeDataType.Total]._PropertiesChangeByValue;
        data._MaxHP = data._HP = total[(int)PropertyType.PT_LifeMaxValue];
        data._Attack = total[(int)PropertyType.PT_AttackValue];
        data._Defense = total[(int)PropertyType.PT_DefenceValue];
        data._HitRating = total[(int)PropertyType.PT_HitPrec];
        data._DodgeRating = total[(int)PropertyType.PT_EngPrec];
        data._CritRating = total[(int)PropertyType.PT_CritPrec];
        data._MoveSpeed = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ActorMoveSpeed").Value);
        foreach (RoleSkillData skill in role._skillDatas.GetEnabledActiveSkills())
        {
            data._SkillCDList.Add(new SkillCDData(skill.SkillId));
        }
        int place = CountTeam(team);
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[role.heroID] = data;
        iCombatInstance instance = new PlayerCreator().CreateIns(role, transform);
        instance.transform.localPosition = new Vector3(team == (int)GameCamp.Camp_1 ? 200 - 60 * place : 700 + 60 * place, 200 + 60 * (place % 3), 0);
        data._Transform = instance.transform;
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_Create, new CombatEventData(role.heroID, instance));
        CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Hud, role.heroID, 1f);
        AIMG.ListOfAI[role.heroID] = isHero ? (AIActor)new AIRole(role.heroID, true) : new AIMonster(role.heroID, true);
    }

    // The heroes go on to the next room, where its monsters wait.
    public void EnterNextRoom()
    {
        m_Room++;
        foreach (int monsterId in GetProduceMonsterIDs(m_Room, m_Room + 1) ?? new List<int>())
        {
            RoleData monster = new RoleData();
            monster.heroID = m_NextMonsterUid++;
            monster._ConfigId = monsterId;
            monster._Level = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.LevelLevel;
            // Its attributes worked out for its level (a monster has no quality).
            monster.SetQuality(0, true);
            CreateActor(monster, (int)GameCamp.Camp_2, false);
        }
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Player_Enter_Room, m_Room);
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Player_Enter_Room, null);
    }

    // Every monster of the room is dead.
    public bool IsRoomCleared()
    {
        foreach (ActorData data in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Values)
        {
            if (data._Team != (int)GameCamp.Camp_1 && ActorUtility.IsActorAlive(data._Uid))
            {
                return false;
            }
        }
        return true;
    }

    public bool IsLastRoom()
    {
        return m_Room >= m_Rooms.Length - 1;
    }

    // The room the heroes are in (from 1) and how many there are.
    public int CurrentRoom
    {
        get { return m_Room + 1; }
    }

    public int RoomCount
    {
        get { return m_Rooms.Length; }
    }

    // The team's actors standing in the scene now.
    private int CountTeam(int team)
    {
        int count = 0;
        foreach (ActorData data in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Values)
        {
            if (data._Team == team && data._Transform != null && ActorUtility.IsActorAlive(data._Uid))
            {
                count++;
            }
        }
        return count;
    }

    void Update()
    {
        CombatData combatData = Singleton<DataCenter>.Ins.m_CombatData;
        if (combatData.isEnd)
        {
            return;
        }
        Singleton<AIMG>.Ins.Update();
        m_FightTime += Time.deltaTime;
        combatData.secondUsed = (int)m_FightTime;
    }
}
