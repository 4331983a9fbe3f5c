using System.Collections.Generic;

// 战斗数据: PlayerData.initialize creates it and DataCenter shares it; combat actors by hero id.
public class CombatData
{
    // Enemies killed in the current combat.
    public int killed;
    public Dictionary<int, ActorData> m_CombatActorDatas = new Dictionary<int, ActorData>();
}
