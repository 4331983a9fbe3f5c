/// <summary>
/// An actor's AI: its states, its target and its AI row (the AIID of its ActorCommon row).
/// </summary>
public class AIActor
{
    public int UID;
    public bool IsHero;
    public bool IsEnable;
    public int AttackTargetUID;
    public int AIConfigID;
    public MonsterAiConfig AIConfigData;
    public ActorData ActorInfor;
    public DBAnimator ActorAnimator;
    public StateMachine StateMachine;

    // The actor must be in the combat, with its object.
    public AIActor(int uid, bool isenable)
    {
        UID = uid;
        ActorInfor = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        AIConfigID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(ActorInfor._OriginDatas._ConfigId).AIID;
        AIConfigData = Singleton<ConfigMG>.Ins.m_MonsterAiTable.GetConfigByKey(AIConfigID);
        ActorAnimator = ActorInfor._Transform.GetComponentInChildren<DBAnimator>();
        StateMachine = new StateMachine(this);
        initGlobalStates();
        initCurrentState(isenable);
    }

    public virtual void initCurrentState(bool isEnable)
    {
        EnableAI(isEnable);
    }

    public virtual void initGlobalStates()
    {
    }

    // A disabled AI's actor stops what it was doing.
    public virtual void EnableAI(bool isEnable)
    {
        IsEnable = isEnable;
        if (!isEnable)
        {
            Singleton<AIMG>.Ins.SendActorIdleResponse(UID);
        }
    }

    public virtual void SetAttackTarget(int targetUid, bool IsPlayerControll = false)
    {
        AttackTargetUID = targetUid;
    }

    // Hit by another actor for that much life.
    public virtual void Attacked(int attackerUId, float dammage)
    {
    }

    public virtual void AttackTargetDead()
    {
        ResetAttackTarget();
    }

    public bool HasAttackTarget()
    {
        return AttackTargetUID != 0 && ActorUtility.IsActorAlive(AttackTargetUID);
    }

    public void ResetAttackTarget()
    {
        AttackTargetUID = 0;
    }

    public void CastSkillToTarget(int skillId, int targetUid)
    {
        Singleton<AIMG>.Ins.SendSkillCastResponse(UID, targetUid, skillId);
    }
}
