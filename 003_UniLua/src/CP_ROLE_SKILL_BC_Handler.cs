using Cmd;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// A cast's result from the (offline) server: the caster's skill cools down, each target's life changes (its
/// blood bar and the number over it, triggered results too), a hit actor may turn on its attacker, and an actor
/// left with no life dies.
/// </summary>
public class CP_ROLE_SKILL_BC_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != (ushort)MessageProtocol.OK || _MsgBuffer == null)
        {
            return;
        }
        Skill_Response response = SerializerFunc.Deserialize<Skill_Response>(_MsgBuffer);
        ActorData caster;
        if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.TryGetValue(response.uid, out caster))
        {
            return;
        }
        SkillCDData cd = caster._SkillCDList.Find(s => s.SkillId == response.skillIdx);
        if (cd != null)
        {
            cd.SkillCDCount = Mathf.Max(0, cd.SkillCDCount - 1);
            cd.LastSkillCastTimeStamp = Time.time;
            cd.skillStartCD = cd.SkillCD;
        }
        foreach (Skill_Response.Target target in response.list)
        {
            Apply(caster, target);
        }
    }

    private void Apply(ActorData caster, Skill_Response.Target target)
    {
        if (!ActorUtility.IsActorAlive(target.uid))
        {
            return;
        }
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[target.uid];
        if (target.type == (int)AllAttributeType.HP && target.value != 0)
        {
            data._HP = Mathf.Clamp(data._HP + target.value, 0, data._MaxHP);
            if (target.value < 0)
            {
                caster._DamageValue += target.value;
            }
            CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Hud, target.uid, (float)data._HP / data._MaxHP);
            CombatTextType textType = target.value < 0 ? CombatTextType.Damage : CombatTextType.Heal;
            CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Combat_Text, target.uid, new CombatEventData(target.value.ToString(), textType));
            AIActor ai;
            if (target.value < 0 && AIMG.ListOfAI.TryGetValue(target.uid, out ai))
            {
                ai.Attacked(caster._Uid, -target.value);
            }
            if (data._HP == 0)
            {
                Die(target.uid, data);
            }
        }
        foreach (Skill_Response.Target trigger in target.triggerlist)
        {
            Apply(caster, trigger);
        }
    }

    private void Die(int uid, ActorData data)
    {
        data._State.AddState(ActorStateType.Dead);
        Singleton<AIMG>.Ins.OnActorDie(uid);
        ChainedVirtualServer.Ins.actorHasBeenDie(uid);
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_Action_Die, uid, null);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, uid);
    }
}
