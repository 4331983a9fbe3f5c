using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hero as it enters combat, keyed by its uid in CombatData.m_CombatActorDatas.
/// </summary>
public class ActorData
{
    public RoleData _OriginDatas;
    public int _Uid;
    public int _Team;
    public Transform _Transform;
    public ActorState _State = new ActorState();
    public ActorMark _Mark = new ActorMark();

    public int _HP;
    public int _MaxHP;
    public int _Attack;
    public int _Defense;
    public int _MoveSpeed;
    public int _HitRating;
    public int _DodgeRating;
    public int _CritRating;
    public int _Recover;
    // By PropGroup / PropertyModifyType index.
    public int[] _PropertiesChangeByPercent = new int[100];
    public int[] _PropertiesTotalValue = new int[100];

    // The actor it attacks now, and who stands in each of its attack places (slot id: attacker uid, 0 free).
    public int _TargetUID;
    public Dictionary<int, int> _AttackSlotDict = new Dictionary<int, int>() { { 1, 0 }, { 2, 0 }, { 4, 0 }, { 5, 0 }, { 6, 0 }, { 8, 0 } };
    // Its active skills' cooldowns, and the life its hits took from others (a negative sum).
    public List<SkillCDData> _SkillCDList = new List<SkillCDData>();
    public int _DamageValue;
    // The level and experience the hero reaches with the fight's experience.
    public int _TargetLevel;
    public int _TargetExp;

    public ActorData(RoleData role)
    {
        _OriginDatas = role;
        _Uid = role.heroID;
    }
}
