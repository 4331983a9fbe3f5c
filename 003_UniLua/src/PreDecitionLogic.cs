/*
 * Static queries that combat control and AI code use to decide what an actor can do and where it
 * should go. All of them read the shared actor table in DataCenter by uid; only FindTargetInRange
 * checks that the uid exists, returning 0 if not. The capability checks test one state flag each.
 * The slot functions reserve a position around a target in its _AttackSlotDict and turn a slot
 * number into an offset. The screen helpers project through the camera named "Main Camera" against
 * TouchManager's margins. The Find...Target functions scan every actor and return 0 when none
 * qualifies, the same value used for an unknown fromId.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class PreDecitionLogic
{
	/// <summary>
	/// 判断是否是远程攻击
	/// </summary>
	/// <returns><c>true</c>, if ranged attacker was ised, <c>false</c> otherwise.</returns>
	/// <param name="fromUID">From UI.</param>
	public static bool IsRangedAttacker(int fromUID)
	{
        if (!SkillLogic.IsLongRangeAttack(fromUID))
        {
			return false;
		}
        return true;
    }
    
	/// <summary>
	/// True unless the actor has CannotControl. The checks below follow the same pattern with their
	/// own flags, and none of them implies another.
	/// </summary>
	public static bool CanControl(int actorUID)
	{
		ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorUID];
		if (data._State.IsState(ActorStateType.CannotControl))
        {
			return false;
		}
		return true;
	}
	
	public static bool CanAttack(int actorUID)
	{
		ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorUID];
		if (data._State.IsState(ActorStateType.CannotAttack))
        {
			return false;
		}
		return true;
	}
	
	public static bool CanCastSkill(int actorUID)
	{
		ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorUID];
		if (data._State.IsState(ActorStateType.CannotCastSkill))
        {
			return false;
		}
		return true;
	}
	
	public static bool CanMove(int actorUID)
	{
		ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorUID];
		if (data._State.IsState(ActorStateType.CannotMove))
        {
			return false;
		}
		return true;
    }

    public static bool CanRefreshHatred(int actorUID)
    {
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorUID];
        if (data._State.IsState(ActorStateType.CannotRefreshHatred))
        {
            return false;
        }
        return true;
    }
	/// <summary>
	/// Finds the attack slot.
	/// </summary>
	/// <returns>The attack slot.</returns>
	/// <param name="fromID">From I.</param>
	/// <param name="targetID">Target I.</param>
	public static int FindAttackSlot(int fromID, int targetID)
	{
		// The target is recorded first. Then every slot this attacker holds on any actor is
		// released, so it occupies at most one slot once a new one is reserved.
		Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[fromID]._TargetUID = targetID;
		foreach (KeyValuePair<int, ActorData> pair in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			ActorData data = pair.Value;
			// Keys are copied so values can be reassigned without changing the dictionary while
			// its key collection is being enumerated.
			List<int> mList = new List<int>(data._AttackSlotDict.Keys);
			foreach(int key in mList)
			{
				if(data._AttackSlotDict[key] == fromID)
				{
					data._AttackSlotDict[key] = 0;
				}
			}
		}
		return FindAttackSlotNormal(fromID, targetID);
	}
		
	/// <summary>
	/// Finds the attack slot normal.
	/// </summary>
	/// <returns>The attack slot normal.</returns>
	/// <param name="fromID">From I.</param>
	/// <param name="targetID">Target I.</param>
	public static int FindAttackSlotNormal(int fromID, int targetID)
	{
		// Traced through AttackSlotOffset with a configured angle of 30°: slots 1, 2, 8 lie at 0°,
		// 30° and 300° (right side), and slots 5, 4, 6 at 180°, 120° and 210° (left). Each order
		// tries the attacker's side first: straight across, then the diagonal nearer the attacker,
		// then the other diagonal, then the far side.
		int[] slotidArray = {1, 2, 8, 5, 4, 6};
		int[] slotidArray2 = {1, 8, 2, 5, 6, 4};
		int[] slotidArray3 = {5, 4, 6, 1, 2, 8};
		int[] slotidArray4 = {5, 6, 4, 1, 8, 2};
		ActorData fromdata = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[fromID];
		ActorData targetdata = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetID];
		int slotbase = -1;
		// Equal x falls to the left-side orders, and equal y to the "below" orders.
		if(fromdata._Transform.localPosition.x > targetdata._Transform.localPosition.x)
		{
			if(fromdata._Transform.localPosition.y > targetdata._Transform.localPosition.y)
			{
				for (int i = 0; i < slotidArray.Length; i++) 
				{
					// Each listed slot id is read directly, so the dictionary must hold all six
					// keys; 0 marks a free slot.
					if(targetdata._AttackSlotDict[slotidArray[i]] == 0)
					{
						slotbase = slotidArray[i];
						break;
					}
				}
			}
			else
			{
				for (int i = 0; i < slotidArray2.Length; i++) 
				{
					if(targetdata._AttackSlotDict[slotidArray2[i]] == 0)
					{
						slotbase = slotidArray2[i];
						break;
					}
				}
			}
		}
		else
		{
			if(fromdata._Transform.localPosition.y > targetdata._Transform.localPosition.y)
			{
				for (int i = 0; i < slotidArray3.Length; i++) 
				{
					if(targetdata._AttackSlotDict[slotidArray3[i]] == 0)
					{
						slotbase = slotidArray3[i];
						break;
					}
				}
			}
			else
			{
				for (int i = 0; i < slotidArray4.Length; i++) 
				{
					if(targetdata._AttackSlotDict[slotidArray4[i]] == 0)
					{
						slotbase = slotidArray4[i];
						break;
					}
				}
			}
		}
		// With all six slots taken, slot 1 or 5 on the attacker's side is given to this attacker,
		// replacing the previous holder's entry.
		if(slotbase == -1)
		{
			Debug.LogWarning("target has no empty attack slot!!!");
			if(fromdata._Transform.localPosition.x > targetdata._Transform.localPosition.x)
				slotbase = 1;
			else
				slotbase = 5;
		}
		targetdata._AttackSlotDict[slotbase] = fromID;
		return slotbase;
	}

	/// <summary>
	/// Attack slots the offset.
	/// </summary>
	/// <returns>The offset.</returns>
	/// <param name="slotIndex">Slot index.</param>
	/// <param name="selfWidth">Self width.</param>
	/// <param name="targetWidth">Target width.</param>
	public static Vector3 AttackSlotOffset(int slotIndex, int selfWidth, int targetWidth)
	{
		// Int32.Parse throws if either setting is not an integer.
		string angleConfigValue = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AttackPosAngle").Value;
		int angle = Int32.Parse(angleConfigValue);

		string distanceConfigValue = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AttackPosDistance").Value;
		int distance = Int32.Parse(distanceConfigValue);

		var offset = new Vector3();
		// Integer division picks the quadrant, and odd/even parity adds the configured angle.
		// Example: slot 4 with 30° gives (3/2)·90° + (5%2)·30° = 120°, while slot 5 gives
		// (4/2)·90° + 0 = 180°.
		double angle2 = (slotIndex-1)/2*(Math.PI/2)+(slotIndex+1)%2*DegreeToRadian(angle);
		offset.y = (float)Math.Sin(angle2)*distance;
		// The widths lengthen only the horizontal reach, since y was already computed from the
		// bare distance.
		distance += selfWidth + targetWidth;
		offset.x = (float)Math.Cos(angle2)*distance;		
		offset.z = 0;
		return offset;
	}

	/// <summary>
	/// Degreeds to radian.
	/// </summary>
	/// <returns>The to radian.</returns>
	/// <param name="angle">Angle.</param>
	public static double DegreeToRadian(double angle)
	{
		return Math.PI * angle / 180.0;
	}

	/// <summary>
	/// Radians to degree.
	/// </summary>
	/// <returns>The to degree.</returns>
	/// <param name="angle">Angle.</param>
	public static double RadianToDegree(double angle)
	{
		return angle * (180.0 / Math.PI);
	}

	/// <summary>
	/// Determines whether this instance is in screen.
	/// </summary>
	/// <returns><c>true</c> if this instance is in screen; otherwise, <c>false</c>.</returns>
	/// <param name="uid">Uid.</param>
	public static bool IsActorInScreen(int uid)
	{
        Camera mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform == null)
			return false;
        // AI config ids whose thousands and ten-thousands digits are 99, such as 99001 or 199500,
        // count as on screen wherever the actor is.
        if (AIMG.ListOfAI.ContainsKey(uid))
        {
            int iAIConfigID = AIMG.ListOfAI[uid].AIConfigID;
            if ((iAIConfigID / 1000) % 100 == 99)
            {
                return true;
            }
        }
		Vector3 pos = mainCamera.WorldToScreenPoint(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position);
		// Margins are ScreenBoundaryX on left and right, ScreenBoundaryYDown at the bottom and
		// ScreenBoundaryYUp at the top; a point exactly on a margin counts as inside.
		if (pos.x < TouchManager.ScreenBoundaryX || pos.x > Screen.width - TouchManager.ScreenBoundaryX || pos.y < TouchManager.ScreenBoundaryYDown || pos.y > Screen.height - TouchManager.ScreenBoundaryYUp)
			return false;
		return true;
	}

    /// <summary>
    /// 找一个随机的屏幕内的点
    /// </summary>
    /// <returns>The random position in screen.</returns>
    public static Vector2 FindRandomPosInScreen()
    {
        Camera mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        var screenPos = new Vector2();
        // The Vector2 becomes a Vector3 with z 0, a screen depth of zero distance from the camera.
        // The returned Vector2 drops the world z.
        screenPos.x = NGUITools.RandomRange((int)TouchManager.ScreenBoundaryX, (int)(Screen.width - TouchManager.ScreenBoundaryX));
        screenPos.y = NGUITools.RandomRange((int)TouchManager.ScreenBoundaryYDown, (int)(Screen.height - TouchManager.ScreenBoundaryYUp));
        var result = mainCamera.ScreenToWorldPoint(screenPos);
        return result;        
    }

	/// <summary>
	/// Finds the in screen edge position.
	/// </summary>
	/// <returns>The in screen edge position.</returns>
	/// <param name="uid">Uid.</param>
	public static Vector3 FindInScreenEdgePosition(int uid)
	{
        Camera mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform == null)
		{
			Debug.LogError("find actor transform error!");
			return new Vector3(0.0f,0.0f,0.0f);
		}
		Vector3 actorPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position;
		Vector3 originalPos = mainCamera.WorldToScreenPoint(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position);
		// Only coordinates past a margin are pulled 40 pixels inside it. Example: with width 1136
		// and ScreenBoundaryX 50, a projected x of 1200 becomes 1046, while an in-range y stays.
		float moveOffset = 40;
		if (originalPos.x > Screen.width - TouchManager.ScreenBoundaryX)
		{   
			originalPos.x = Screen.width - TouchManager.ScreenBoundaryX - moveOffset;
		}
		else if (originalPos.x < TouchManager.ScreenBoundaryX)
		{
			originalPos.x = TouchManager.ScreenBoundaryX + moveOffset;
		}
		if (originalPos.y > Screen.height - TouchManager.ScreenBoundaryYUp)
		{   
			originalPos.y = Screen.height - TouchManager.ScreenBoundaryYUp - moveOffset;
		}
		else if (originalPos.y < TouchManager.ScreenBoundaryYDown)
		{
			originalPos.y = TouchManager.ScreenBoundaryYDown + moveOffset;
		}
		Vector3 worldPos = mainCamera.ScreenToWorldPoint(originalPos);
		// Keeps the actor's own depth rather than the projected one.
		return new Vector3(worldPos.x, worldPos.y, actorPos.z);
	}

	/// <summary>
	/// Finds the screen left edge position.
	/// </summary>
	/// <returns>The screen left edge position.</returns>
	/// <param name="uid">Uid.</param>
	public static Vector3 FindScreenEdgePosition(int uid)
	{
		Camera mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform == null)
			return new Vector3(0.0f,0.0f,0.0f);
		Vector3 actorPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position;
		Vector3 originalPos = mainCamera.WorldToScreenPoint(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position);

        Vector3 screenPos = new Vector3();
        // Screen x -120 is 120 pixels left of the screen; the result keeps the actor's world y and
        // z and changes only x.
        screenPos = new Vector3(-120, originalPos.y, originalPos.z);
		Vector3 worldPos = mainCamera.ScreenToWorldPoint(screenPos);
		return new Vector3(worldPos.x, actorPos.y, actorPos.z);
	}

	/// <summary>
	/// 查找一个距离在 maxDist 以内的敌人
	/// </summary>
	/// <returns>The target in range.</returns>
	/// <param name="fromId">From identifier.</param>
	/// <param name="maxDist">Max dist.</param>
	public static int FindTargetInRange(int fromId,float maxDist)
	{
		if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(fromId))
		{
			return 0;
		}

		Vector3 fromPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[fromId]._Transform.localPosition;
		fromPos.z = 0;
		// Starting value larger than any distance expected here, so the first qualifying enemy
		// always replaces it.
		float mindist = 9.999999e6f;
		int resultid = 0;
		float dist;
		foreach (KeyValuePair<int,ActorData> item in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			if (item.Value._State.IsState(ActorStateType.Dead))
				continue;
			if (!IsActorInScreen(item.Key))
				continue;
			if (ActorUtility.IsSameTeamActor(fromId,item.Value._Uid) == (int)SameTeamType.STT_OppositeTeam)
            {
				Vector3 toPos = item.Value._Transform.localPosition;
				toPos.z = 0;
				dist = (fromPos - toPos).magnitude;
				// Distance exactly equal to maxDist still qualifies here, unlike FindHealTarget;
				// ties keep the first actor in iteration order.
				if (dist > maxDist)
					continue;
				if (dist < mindist)
				{
					mindist = dist;
					resultid = item.Key;
				}
			}
		}
		return resultid;
	}

	/// <summary>
	/// 查找一个距离在 maxDist 以内并且血量比例最低的受伤友军
	/// </summary>
	/// <returns>The target in range.</returns>
	/// <param name="fromId">From identifier.</param>
	/// <param name="maxDist">Max dist.</param>
	public static int FindHealTarget(int fromId,float maxDist)
	{
		Vector3 fromPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[fromId]._Transform.localPosition;
		fromPos.z = 0;
		float mindist = 9.999999e6f;
		int resultid = 0;
		foreach (KeyValuePair<int,ActorData> item in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			if (item.Value._State.IsState(ActorStateType.Dead))
				continue;
			if (!IsActorInScreen(item.Key))
				continue;
			if (ActorUtility.IsSameTeamActor(fromId,item.Value._Uid) == (int)SameTeamType.STT_SameTeam)
			{
				// The lowest health ratio wins, and mindist holds that ratio rather than a
				// distance. A zero _MaxHP yields infinity or NaN, and neither is ever selected.
				float HP = (float)(item.Value._HP)/(float)(item.Value._MaxHP);
				if(HP >= 1.0f)
					continue;

				Vector3 toPos = item.Value._Transform.localPosition;
				toPos.z = 0;
				float dist = (fromPos - toPos).magnitude;
				// Allies at exactly maxDist are excluded.
				if(dist >= maxDist)
					continue;

				if(HP < mindist)
				{
					mindist = HP;
					resultid = item.Key;
				}
			}
		}
		return resultid;
	}
	/// <summary>
	/// 找复活目标
	/// </summary>
	/// <returns></returns>
	/// <param name="fromId">技能发起者的UID.</param>
	public static int FindReviveTarget(int fromId)
	{
		Vector3 fromPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[fromId]._Transform.localPosition;
		float mindist = 9.999999e6f;
		int resultid = 0;
		foreach (KeyValuePair<int,ActorData> item in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			// Only dead major actors on screen qualify. Depth is not zeroed here, so a difference
			// in z adds to the distance.
			if (!item.Value._Mark.IsMajor() || ActorUtility.IsActorAlive(item.Key) || !IsActorInScreen(item.Key))
				continue;

			Vector3 toPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[item.Key]._Transform.localPosition;
			float dist = (fromPos - toPos).magnitude;
			if(dist < mindist)
			{
				mindist = dist;
				resultid = item.Key;
			}
		}
		return resultid;
	}
		
}
