// AI管理: the AI's decisions handed to the level's logic as the AI's own cast does (RoleGlobalSkillAutoCast).
public class AIMG
{
    public void SendSkillCastResponse(int actorID, int targetID, int skillID)
    {
        CombatEventData ed = new CombatEventData(targetID, skillID);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Cast_Skill, actorID, ed, null);
    }
}
