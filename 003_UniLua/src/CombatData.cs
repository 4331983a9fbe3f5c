using System.Collections.Generic;

// 战斗数据: PlayerData.initialize creates it and DataCenter shares it; combat actors by hero id.
public class CombatData
{
    public Dictionary<int, ActorData> m_CombatActorDatas = new Dictionary<int, ActorData>();
}
