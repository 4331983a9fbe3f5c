using UnityEngine;

// 战斗角色数据: a hero as it enters combat, keyed by its uid in CombatData.m_CombatActorDatas.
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

    public ActorData(RoleData role)
    {
        _OriginDatas = role;
        _Uid = role.heroID;
    }
}
