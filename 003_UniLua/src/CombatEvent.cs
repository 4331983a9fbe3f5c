// 战斗事件: what the combat and the level's logic tell each other.
public enum CombatEvent
{
    Level_Active_Trigger,
    Actor_AI_Cast_Skill,
    Network_Received_Level_result,
}
