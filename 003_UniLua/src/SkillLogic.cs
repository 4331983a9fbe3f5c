/// <summary>
/// What the combat asks of a skill before it is cast.
/// </summary>
public static class SkillLogic
{
    // The actor's default attack flies to its target (its NormalAttack row has a fly effect).
    public static bool IsLongRangeAttack(int uid)
    {
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        int attackId = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data._OriginDatas._ConfigId).DefaultAttackID;
        SkillMainConfig main = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(attackId);
        if (main == null)
        {
            return false;
        }
        NormalAttackConfig attack = Singleton<ConfigMG>.Ins.m_NormalAttackTable.GetConfigByKey(main.SubSkillID);
        return attack != null && attack.FlyEffect != string.Empty && attack.FlyEffect != "0";
    }

    // The target the skill's side (SkillMain Target: 1 own side, 2 enemies, 3 either) allows: an own-side skill
    // aimed elsewhere goes to the caster, an enemy skill without a living enemy target takes the nearest enemy;
    // false when there is none or the skill is unknown.
    public static bool CheckAndAdjustSkillTarget(int skillId, ref int casterId, ref int targetId)
    {
        SkillMainConfig main;
        if (!Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfig().TryGetValue(skillId, out main))
        {
            return false;
        }
        int side = ActorUtility.IsActorAlive(targetId) ? ActorUtility.IsSameTeamActor(casterId, targetId) : -1;
        if (main.Target == 1 && side != (int)SameTeamType.STT_SameTeam)
        {
            targetId = casterId;
        }
        else if (main.Target == 2 && side != (int)SameTeamType.STT_OppositeTeam)
        {
            targetId = PreDecitionLogic.FindTargetInRange(casterId, float.MaxValue);
        }
        else if (main.Target == 3 && side == -1)
        {
            targetId = casterId;
        }
        return targetId != 0;
    }
}
