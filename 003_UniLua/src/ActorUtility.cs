using System.Collections.Generic;

/// <summary>
/// Combat actor utilities.
/// </summary>
public static class ActorUtility
{
    // An actor is alive while it is in the combat and not dead.
    public static bool IsActorAlive(int uid)
    {
        ActorData data;
        if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.TryGetValue(uid, out data))
        {
            return false;
        }
        return !data._State.IsState(ActorStateType.Dead);
    }

    // 1: same team, 0: opposite teams, -1: one of them is not in the combat.
    public static int IsSameTeamActor(int uid1, int uid2)
    {
        Dictionary<int, ActorData> actors = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas;
        if (!actors.ContainsKey(uid1) || !actors.ContainsKey(uid2))
        {
            return -1;
        }
        return actors[uid1]._Team == actors[uid2]._Team ? 1 : 0;
    }
}
