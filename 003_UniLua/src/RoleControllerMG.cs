/*
 * Keeps the heroes registered as controllable and the uid of the last one chosen, and turns combat
 * events into choices and chase orders. OnRecvEvent switches the control on or off and passes a
 * tapped instance to OnRoleTapped. A tap on a registered, living hero chooses it, and a tap on a
 * living non-hero sends the chosen hero's AI after it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's hand on the heroes: a tap on a hero chooses it, a tap on an enemy sends the chosen hero
/// after it; the level turns the control off and on.
/// </summary>
public class RoleControllerMG : iCombatMG
{
    private List<iCombatInstance> m_Roles = new List<iCombatInstance>();
    private bool m_Enabled = true;
    /// <summary>
    /// The uid of the chosen hero, 0 until one is chosen.
    /// </summary>
    private int m_SelectedUid;

    public void AddControllableRole(iCombatInstance role)
    {
        m_Roles.Add(role);
    }

    /// <summary>
    /// Returns true only for the three events it handles.
    /// </summary>
    public override bool OnRecvEvent(CombatEvent eventName, iCombatInstance target, object data)
    {
        switch (eventName)
        {
            case CombatEvent.Role_Controller_Enable:
                m_Enabled = true;
                return true;
            case CombatEvent.Role_Controller_Disable:
                m_Enabled = false;
                return true;
            case CombatEvent.Role_Controller_Role_Selected:
                OnRoleTapped(target);
                return true;
        }
        return false;
    }

    private void OnRoleTapped(iCombatInstance tapped)
    {
        // Taps are ignored while the control is off, and on null or dead actors.
        if (!m_Enabled || tapped == null || !ActorUtility.IsActorAlive(tapped.uid))
        {
            return;
        }
        bool isHero = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(tapped.uid);
        // A hero that was never passed to AddControllableRole is neither chosen nor chased.
        if (isHero && m_Roles.Contains(tapped))
        {
            m_SelectedUid = tapped.uid;
        }
        else if (!isHero && AIMG.ListOfAI.ContainsKey(m_SelectedUid) && ActorUtility.IsActorAlive(m_SelectedUid))
        {
            AIRole role = (AIRole)AIMG.ListOfAI[m_SelectedUid];
            role.MoveRequestFromClient(tapped.uid, Vector3.zero, 0);
            // The chase is reported only if the move request left the hero tracing a target.
            if (role.StateMachine.IsInState(new RoleTraceTarget()))
            {
                Singleton<AIMG>.Ins.SendActorChaseResponse(m_SelectedUid, tapped.uid);
            }
        }
    }
}
