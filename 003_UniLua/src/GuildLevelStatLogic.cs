/*
 * Routes guild-battle combat events: actor deaths go to GuildBattleMG, and every other event goes
 * to the base handler. The result is always false.
 */
using UnityEngine;

public class GuildLevelStatLogic:LevelStatLogic {

    /// <summary>
    /// Reuses a GameObject with this name or creates one, then adds a new component on each call.
    /// </summary>
    public static GuildLevelStatLogic CreateLevelStatGoblinLogic() {
        GameObject go = GameObject.Find("GuildLevelStatLogic");
        if (go == null) {
            go = new GameObject("GuildLevelStatLogic");
        }

        GuildLevelStatLogic lgd = go.AddComponent<GuildLevelStatLogic>();
        return lgd;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null) {

        if (_combatData == null) {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }

        switch(eventName) {
            case CombatEvent.Actor_Action_Die:
                Singleton<GuildBattleMG>.Ins.OnActorDie(targetid);
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }

        return false;
    }

}
