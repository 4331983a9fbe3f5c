/*
 * Spawns pickup icons where non-player actors die and turns them into one-shot traps. OnRecvEvent
 * answers a death by picking one drop ID at random from the monster's config. CreateDropItemFromID
 * adds an icon and an entry to m_DropItems. Update walks that list backward each frame, removing
 * expired items and testing armed ones against living actors. The first qualifying actor within
 * range makes ActiveTrap act on the item's type, then the item is removed.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Net;

/// <summary>
/// One dropped item. Times are Time.time seconds, and the item is armed from fBeginTime until
/// fBeginTime + fLifeCycle.
/// </summary>
public class stDropItem
{
	public float			fBeginTime;		//	开始时间
	public float			fLifeCycle;		//	生存周期
	public int				iActiveMode;	//	激活方式
	public int				iBufferID;		//	给buffer ID
	public int				iRadius;		//	范围
	public int				iType;			//	 1 : BUFF, 2 : 英雄技能, 3 : 逻辑
	public Vector3			vPosition;		//	位置
	public ImageRenderElement itemRender;	//	图标render对象
};

public class CombatItemDropSystem : iCombatLogic
{
	
	List<stDropItem> m_DropItems = new List<stDropItem>();
	private static CombatItemDropSystem instance;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	/// <summary>
	/// Reuses a scene object named CombatItemDropSystem and its component, creating whichever is
	/// missing, so repeated calls return the same component.
	/// </summary>
	public static CombatItemDropSystem CreateItemDropSystem()
	{
		GameObject mSystemGo = GameObject.Find("CombatItemDropSystem");
		if (mSystemGo == null)
			mSystemGo = new GameObject("CombatItemDropSystem");
		instance = mSystemGo.GetComponentInChildren<CombatItemDropSystem>();
		if (instance == null)
			instance = mSystemGo.AddComponent<CombatItemDropSystem>();
		return instance;
	}

	void CreateDropItemFromID(int id,Vector3 vLocalPos)
	{
		MonsterDropConfig itemData = Singleton<ConfigMG>.Ins.m_MonsterDropTable.GetConfigByKey( id );
		if ( null == itemData )
		{
			return;	
		}
		 
		ImageRenderElement render = SceneManager.Ins.AddSceneComponent(typeof(ImageRenderElement),"DropItemObject" + id) as ImageRenderElement;
		if ( null == render )
		{
			return;	
		}
		
		stDropItem item = new stDropItem();
		render.CreateFromAtlas(itemData.ItemIconAtlas,itemData.ItemIconName,vLocalPos,100);
		// Example: created at Time.time 10, the item arms at 11 and is removed once time passes 11
		// + 6 = 17.
		float fTimeOfStart = 1.0f;	//	may be just magic number 
		item.fBeginTime = Time.time + fTimeOfStart;
		item.fLifeCycle = 5.0f + fTimeOfStart;
		item.iActiveMode = itemData.TriggerType;
		item.iBufferID = itemData.ItemEffect;
		// A non-numeric ItemRange leaves iRadius at 0, so only an actor at exactly the item's x
		// and y triggers it.
		int.TryParse( itemData.ItemRange, out item.iRadius);
		item.iType = itemData.ItemType;
		item.vPosition = vLocalPos;
		item.itemRender = render;
		m_DropItems.Add(item);
		
	}
	
	public override bool OnRecvEvent(CombatEvent eventName, int targetid,object data, delEventFinished onfinish = null)
	{
		// Deaths of player actors never produce drops.
		if ( eventName == CombatEvent.Actor_Action_Die 
			&& !Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(targetid) 
			)
		{											
			ActorData actorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[ targetid ];
			ActorCommonConfig monsterData = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorData._OriginDatas._ConfigId);
			// An empty or "0" drop list returns false; every other path, including non-death
			// events, returns true.
			if (monsterData.MonsterDropID == string.Empty || monsterData.MonsterDropID == "0")
			{
				return false;
			}
			//随机掉落
			string[] dropArray = monsterData.MonsterDropID.Split(',');
			int randNum = UnityEngine.Random.Range(0,dropArray.Length);
			CreateDropItemFromID(System.Convert.ToInt32(dropArray[randNum]),actorData._Transform.localPosition);
			
			
		}
		return true;
	}
	
	/// <summary>
	/// Shifts later entries down, so Update iterates backward to avoid skipping one.
	/// </summary>
	void RemoveDropItem(int iIndex)
	{
		GameObject.DestroyImmediate(m_DropItems[iIndex].itemRender.gameObject);
		m_DropItems.RemoveAt(iIndex);
	}
	
	//	test trap if it 's actived and do something
	void TestTrap(int iIndex)
	{
		// Only x and y count; depth is ignored in the distance test.
		Vector2 vSelfPos = new Vector2(m_DropItems[iIndex].vPosition.x,m_DropItems[iIndex].vPosition.y);
		foreach (KeyValuePair<int, ActorData> item in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			if (item.Value._State.IsState(ActorStateType.Dead))
				continue;
			
			bool isPlayer = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(item.Key);
			if (isPlayer)
			{
			 	// Hero-touch items fire only for player actors and monster-touch items only for
			 	// the rest; any other mode never fires.
			 	if (m_DropItems[iIndex].iActiveMode != (int) DropItemTrigger.DIT_HeroTouch)
			  		continue;
			}
			else
			{
				if (m_DropItems[iIndex].iActiveMode != (int) DropItemTrigger.DIT_MonsterTouch)
			  		continue;
			}
			
			Vector2 vTargetPos =  new Vector2(item.Value._Transform.localPosition.x,item.Value._Transform.localPosition.y);
			float fDis = (vSelfPos - vTargetPos).magnitude;
			if (fDis <= m_DropItems[iIndex].iRadius )
			{
				ActiveTrap(iIndex,item.Key);
				// The break is required: ActiveTrap removed the item, so iIndex no longer refers
				// to it. It also means only the first match in dictionary order triggers.
				break;
			}
		}
		
	}
	
	void ActiveTrap(int iIndex,int _iHeroID)
	{
		if ( iIndex < 0 )
		{
			return ;
		}
		
		
		if ( m_DropItems[iIndex].iType == (int) DropItemType.DIT_Buffer )
		{
									
			
		}
		else if ( m_DropItems[iIndex].iType == (int) DropItemType.DIT_HeroSkill )
		{
			// Uses iBufferID as the skill index, with both caster and target set to the actor that
			// touched the item.
			Skill_Request pReqSkill = new Skill_Request();			
			pReqSkill.skillIdx = m_DropItems[iIndex].iBufferID;
			pReqSkill.uid = _iHeroID;
			pReqSkill.targetUid = _iHeroID;
			BaseMonoMG<NetMG>.Ins.SendToSrv<Skill_Request>( NetProtocol.CP_ROLE_SKILL, pReqSkill );
		}
		else if ( m_DropItems[iIndex].iType == (int) DropItemType.DIT_Logic )	//	Send Message to logic
		{
		}
		
		// Every type is removed after activation, including types that take no action above.
		RemoveDropItem(iIndex);
	}
	
	
	
	// Update is called once per frame
	void Update() 
	{
		float curtime = Time.time;
		// Backward because RemoveDropItem shifts the entries after i.
		for (int i = m_DropItems.Count -1;i >= 0 ;--i)
		{
			// Items whose fBeginTime has not arrived are neither tested nor removed.
			if (m_DropItems[i].fBeginTime + m_DropItems[i].fLifeCycle < curtime)
			{
				RemoveDropItem(i);	//	clear item
			}
			else if ( m_DropItems[i].fBeginTime <= curtime )
			{
				TestTrap(i);	//	test is actived
			}
		}
	}
}
