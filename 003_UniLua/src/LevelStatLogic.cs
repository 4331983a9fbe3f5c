using Cmd;
using Net;

/// <summary>
/// The normal level's course: the AI's casts go to the offline server, kills are counted, a cleared
/// room shows the way on (the last one ends the level) and the way on brings the next room.
/// </summary>
public class LevelStatLogic : iCombatLogic
{
    public CombatData _combatData;

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (_combatData == null)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            case CombatEvent.Actor_AI_Cast_Skill:
                CastSkill(targetid, (CombatEventData)data);
                return true;
            case CombatEvent.Actor_Action_Die:
                if (!_combatData.m_PlayerActorIds.Contains(targetid))
                {
                    _combatData.killed++;
                    OnMonsterDie(targetid);
                }
                return true;
            case CombatEvent.Actor_Enter_Next_Room:
                SceneManager.Ins.EnterNextRoom();
                return true;
        }
        return false;
    }

    // A dead or unknown caster casts nothing; a skill of its own waits for the cast's answer.
    private void CastSkill(int casterUid, CombatEventData data)
    {
        if (!ActorUtility.IsActorAlive(casterUid) || _combatData.isEnd)
        {
            return;
        }
        Skill_Request request = new Skill_Request();
        request.uid = casterUid;
        request.targetUid = (int)data.m_FirstObject;
        request.skillIdx = (int)data.m_SecondObject;
        SkillCDData cd = _combatData.m_CombatActorDatas[casterUid]._SkillCDList.Find(s => s.SkillId == request.skillIdx);
        if (cd != null)
        {
            cd.SkillCDCount++;
        }
        BaseMonoMG<NetMG>.Ins.SendToSrv<Skill_Request>(NetProtocol.CP_ROLE_SKILL, request);
    }

    private void OnMonsterDie(int uid)
    {
        if (!SceneManager.Ins.IsRoomCleared())
        {
            return;
        }
        if (SceneManager.Ins.IsLastRoom())
        {
            SendEventToLogic(CombatEvent.Level_Last_Monster_Die, uid, null);
        }
        else
        {
            SendEventToCombat(CombatEvent.UI_Show_Next_Room, 0, null);
        }
    }
}
