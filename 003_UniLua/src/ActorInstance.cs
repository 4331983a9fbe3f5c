/*
 * Moves and animates one actor's object from combat events. Each action event first stops what the
 * actor was doing, then sets the moving or attacking state that Update advances every frame. A
 * chase walks to a free attack slot beside the target and then attacks. While attacking, the actor
 * casts its default attack whenever the wait runs out and the target is alive.
 */
using UnityEngine;

/// <summary>
/// An actor's object in the combat: it stands, walks, goes to its target's attack place and attacks
/// (its default attack, every AttackInterval ms) as its AI tells it; a tap on it goes to the touch input.
/// </summary>
public class ActorInstance : iCombatInstance
{
    // The half width every actor takes in an attack place's distance.
    private const int c_Width = 20;

    private DBAnimator m_Animator;
    private bool m_IsMoving;
    private Vector3 m_Destination;
    private int m_TargetUid;
    private bool m_IsAttacking;
    private float m_AttackWait;

    public void Init(int actorUid, DBAnimator animator)
    {
        uid = actorUid;
        m_Animator = animator;
        m_Animator.transform.parent = transform;
        Play("idle");
    }

    public override bool OnRecvEvent(CombatEvent eventName, iCombatInstance target, object data)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Idle:
                Stop();
                return true;
            case CombatEvent.Actor_Action_Move:
                // A place of the world, as the camera gives it.
                Stop();
                // Movement runs in localPosition, so the world point is turned into the parent's
                // space.
                MoveTo(transform.parent.InverseTransformPoint((Vector3)data));
                return true;
            case CombatEvent.Actor_Action_Chase:
                Stop();
                m_TargetUid = (int)data;
                int slot = PreDecitionLogic.FindAttackSlot(uid, m_TargetUid);
                // The goal is the target's local position plus the offset of the slot found for
                // this actor.
                MoveTo(ActorData(m_TargetUid)._Transform.localPosition + PreDecitionLogic.AttackSlotOffset(slot, c_Width, c_Width));
                return true;
            case CombatEvent.Actor_Action_Attack:
                Stop();
                m_TargetUid = (int)data;
                StartAttack();
                return true;
            case CombatEvent.Actor_Action_Die:
                Stop();
                Play("die");
                return true;
            case CombatEvent.Actor_View_Change_Partial_Avatar:
                CombatEventData part = (CombatEventData)data;
                m_Animator.changeBoneTexture((string)part.m_FirstObject, (string)part.m_SecondObject, (string)part.m_ThirdObject);
                return true;
            case CombatEvent.Actor_Destroy:
                Destroy(gameObject);
                return true;
        }
        return false;
    }

    void OnClick()
    {
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Role_Selected, uid, null, null);
    }

    void Update()
    {
        if (m_IsMoving)
        {
            float step = ActorData(uid)._MoveSpeed * Time.deltaTime;
            Vector3 offset = m_Destination - transform.localPosition;
            // While farther than one step away, the actor moves exactly one step toward the goal;
            // e.g. _MoveSpeed 100 and deltaTime 0.02 give a step of 2, so from 10 away it ends at
            // 8.
            if (offset.magnitude > step)
            {
                transform.localPosition += offset * (step / offset.magnitude);
                return;
            }
            // Within a step it lands on the destination, so it never overshoots.
            transform.localPosition = m_Destination;
            m_IsMoving = false;
            Play("idle");
            EventFinished(CombatEvent.Actor_Action_Move);
            // Stop cleared m_TargetUid, so a plain move stays idle here and only a chase goes on
            // to attack.
            if (m_TargetUid != 0)
            {
                StartAttack();
            }
        }
        if (m_IsAttacking)
        {
            m_AttackWait -= Time.deltaTime;
            // StartAttack zeroes the wait, so the first attack goes at once. While the target is
            // not alive, the wait just keeps falling.
            if (m_AttackWait <= 0 && ActorUtility.IsActorAlive(m_TargetUid))
            {
                // AttackInterval is in milliseconds; e.g. 1500 gives a wait of 1.5 seconds.
                m_AttackWait = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AttackInterval").Value) / 1000f;
                int attackId = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(ActorData(uid)._OriginDatas._ConfigId).DefaultAttackID;
                Singleton<AIMG>.Ins.SendSkillCastResponse(uid, m_TargetUid, attackId);
            }
        }
    }

    private void MoveTo(Vector3 destination)
    {
        m_Destination = destination;
        m_IsMoving = true;
        Play("run");
    }

    private void StartAttack()
    {
        m_IsAttacking = true;
        m_AttackWait = 0;
        Play("attack");
    }

    private void Stop()
    {
        m_IsMoving = false;
        m_IsAttacking = false;
        m_TargetUid = 0;
        Play("idle");
    }

    private void Play(string animation)
    {
        m_Animator.Play(animation, PlayMode.StopSameLayer);
    }

    private static ActorData ActorData(int actorUid)
    {
        return Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorUid];
    }
}
