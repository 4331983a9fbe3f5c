/*
 * Global monster state that casts skills from the AutoSkill comma list at the attack target on a
 * timer. Enter parses the list, caches the enabled active skills and the PvP flag, selects a skill
 * and starts the timer at SkillStartCD. When the timer runs out, the selected skill is cast if the
 * monster can cast and has a target, and, in PvP, if it owns that skill. RestSkillCD then restarts
 * the timer and clears the selection flag. MonsterGlobalAttackStartEnd also calls RestSkillCD.
 */
using System.Collections.Generic;
using UnityEngine;


public class MonsterGlobalSkillCD : AIActorState
{
	private int SkillStartCD;
	/// <summary>
	/// While this flag is set, selectNextCast keeps the current index, and RestSkillCD clears it
	/// after its own call.
	/// </summary>
	private bool currentSkillHasSelected = false;
	private bool isFirstSkill = true;

	private float skillCastCD = 0 ;
	private List<int> skillIDList = new List<int>();

	private List<RoleSkillData> _roleSkillList;
	private int currentCastSkillIndex = -1;

    private bool IsPVP = true;

	public override void Enter ()
	{
        string[] numbers = Actor.AIConfigData.AutoSkill.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
        _roleSkillList = Actor.ActorInfor._OriginDatas._skillDatas.GetEnabledActiveSkills();
        skillIDList.Clear();
        IsPVP = Singleton<DataCenter>.Ins.m_CombatData.isPvpCombat();

        for (int i = 0; i < numbers.Length; i++)
		{
			int id = 0;
			if (int.TryParse(numbers[i], out id))
			{
				skillIDList.Add(id);
			}
			else
			{
				DebugEx.Error("Monster Auto cast skill ID error!");
			}

		}
		setFirstSkillAndCD();
	}
	
	public override void Execute ()
	{
		if(isFirstSkill)
		{
			skillCastCD -= Time.deltaTime;
		}
		else
		{
			skillCastCD -= Time.deltaTime;
		}
		
		if(skillCastCD <= 0)
		{
			// An index outside the list, such as -1 left by an empty list, never casts, and the
			// timer restarts after every expiry.
			if(!PreDecitionLogic.CanCastSkill(Actor.UID))
			{
				Actor.StateMachine.ChangeState(new MonsterIdle());
			}
            //那Monster的自动战斗中的技能选择出来要检查是否与职业系统匹配
            else if (Actor.HasAttackTarget() && currentCastSkillIndex >= 0 && currentCastSkillIndex < skillIDList.Count && isSkillCanCastByHeroQuality(skillIDList[currentCastSkillIndex], Actor))
			    Actor.CastSkillToTarget(skillIDList[currentCastSkillIndex],Actor.AttackTargetUID);

			RestSkillCD();
		}
	}
	
	public override void Exit ()
	{
	}

	public void RestSkillCD()
	{
		selectNextCast();
		// For example, SkillCD 3 and Cool 2500 give 3 + 2500/1000 = 3 + 2 with integer division,
		// so the timer is 5.
		int coolCD = (currentCastSkillIndex >= 0 && currentCastSkillIndex < skillIDList.Count) ? getSkillCoolCD(skillIDList[currentCastSkillIndex]) : 0;
		skillCastCD = Actor.AIConfigData.SkillCD + (coolCD/1000);
		currentSkillHasSelected = false;
		if(isFirstSkill)
		{
			isFirstSkill = false;
		}
	}

	private void setFirstSkillAndCD()
	{
		selectNextCast();
		
		SkillStartCD = Actor.AIConfigData.SkillStartCD;
		skillCastCD = SkillStartCD;
	}

	private void selectNextCast()
	{
		if(!currentSkillHasSelected)
		{
			if(Actor.AIConfigData.SkillRule == 1)
			{
				currentCastSkillIndex ++;
				// Rule 1 steps 0, 1, 2 and wraps to 0 after the last entry.
				if(currentCastSkillIndex > skillIDList.Count - 1)
				{
					currentCastSkillIndex = 0;
				}
			}
			else if(Actor.AIConfigData.SkillRule == 2)
			{
			
				// Any rule other than 1 or 2 leaves the index unchanged.
				currentCastSkillIndex = NGUITools.RandomRange(0, skillIDList.Count-1);

			}
			currentSkillHasSelected = true;
		}
    }
    private int getSkillCoolCD(int _skillId)
	{
		int cd = 0;
		// A skill missing from the main table gets a cooldown of 0, so only SkillCD applies.
		if (Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfig().ContainsKey(_skillId))
		{
			int subSkillId = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_skillId).SubSkillID;
			cd = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(subSkillId).Cool;
		}
		return cd;
	}


    private bool isSkillCanCastByHeroQuality(int _skillId , AIActor _actor)
    {
        // Outside PvP every listed skill may be cast.
        if (!IsPVP)
        {
            return true;
        }

        foreach(RoleSkillData skillData in _roleSkillList)
        {
            if(skillData.SkillId == _skillId)
            {
                return true;
            }
        }
        return false;

    }
}
