/*
 * Shared skill cooldown kept as a temporary global state. While it is present,
 * RoleGlobalSkillAutoCast casts nothing, and it removes itself when the time runs out. PublicCD is
 * in milliseconds. Enter picks a random value up to 4 seconds higher, so 6 becomes 6 to 10
 * seconds.
 */
using System;
using UnityEngine;

public class RoleGlobalPublicSkillCD : AIActorState
{
    public float PublicCDDuration;

    public RoleGlobalPublicSkillCD()
    {
        string PublicCDStr = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("PublicCD").Value;
        PublicCDDuration = float.Parse(PublicCDStr) / 1000;
    }

    public override void Enter()
    {
		PublicCDDuration = UnityEngine.Random.Range(PublicCDDuration, PublicCDDuration + 4);
    }

    public override void Execute()
    {
        PublicCDDuration -=Time.deltaTime;
        if (PublicCDDuration <= 0)
        {
            Actor.StateMachine.RemoveGlobalState(this);
        }
    }

    public override void Exit()
    {
    }
}
