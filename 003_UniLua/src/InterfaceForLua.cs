/*
 * Exposes combat data and combat actions to Lua scripts as a library of C# functions, and converts
 * C# values into Lua stack values. OpenLib registers every entry point in one table. Each entry
 * point reads its arguments from the Lua stack and looks up the combat actor dictionary held by
 * the DataCenter singleton. It then pushes its result through PushRawValue, PushList or
 * PushDictonary, which build Lua tables with RawSet. Any type PushRawValue does not recognise is
 * turned into a table of its public members by reflection, so result objects such as Position
 * arrive in Lua as tables.
 */
using UniLua;
using UniLua.Tools;
using System;
using System.Collections.Generic;

using System.Reflection;


/*
 * 该类为lua端提供的所有服务
 * */

public static class InterfaceForLua
{


	public const string LIB_NAME = "InterfaceForLua.cs";
	

	/// <summary>
	/// L_NewLib builds a table that maps each registered name to its function and leaves that table
	/// on the stack, which is why the count returned is 1, following the Lua C-function rule that
	/// the return value is the number of results pushed.
	/// </summary>
	public static int OpenLib(ILuaState lua)
	{
		NameFuncPair[] define_ik = {
            new NameFuncPair("RandomIntRange", RandomIntRange),
			new NameFuncPair("RandomFloatRange", RandomFloatRange),
            new NameFuncPair("GetAllActorIDList",GetAllActorIDList),
           	new NameFuncPair("GetActorPropertyFromID",GetActorPropertyFromID),
            new NameFuncPair("ModifyActorAttributeFromID",ModifyActorAttributeFromID),
			new NameFuncPair("GetEnemyIDs",GetEnemyIDs),
			new NameFuncPair("GetEnemyPos",GetEnemyPos),
            new NameFuncPair("GetEnemyPosByProfession", GetEnemyPosByProfession),
            new NameFuncPair("GetEnemyBloodValue",GetEnemyBloodValue),
            new NameFuncPair("GetEnemyBloodPercent",GetEnemyBloodPercent),
            new NameFuncPair("GetTeamMembBloodPercent",GetTeamMembBloodPercent),
            new NameFuncPair("GetTeamMembBloodValue",GetTeamMembBloodValue),
            new NameFuncPair("CastSkillToTarget",CastSkillToTarget),
            new NameFuncPair("LevelActiveTrigger",LevelActiveTrigger),
            new NameFuncPair("GetTeamMemberPos",GetTeamMemberPos)
		};

		lua.L_NewLib(define_ik);
		return 1;
	}

	/// <summary>
	/// Returns a Lua sequence of the ids of living combat actors, for example {3, 7, 12}. When the
	/// combat data or the actor dictionary is null, nothing is pushed and 0 is returned, so the Lua
	/// call yields no value instead of an empty table.
	/// </summary>
	public static int GetAllActorIDList(ILuaState _Lua)
	{
		List<int> test = new List<int>();
		if(null == Singleton<DataCenter>.Ins.m_CombatData)
		{
			return 0;
		}
		if(null == Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			return 0;
		}
		foreach(var iter in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
            // Liveness is checked by dictionary key, so the ids collected are the keys of
            // m_CombatActorDatas.
            if (ActorUtility.IsActorAlive(iter.Key))
            { 
				test.Add(iter.Key);
			}
		}
		PushList(test,_Lua);
		return 1;
	}


	/// <summary>
	/// Argument 1 is the actor id and argument 2 the property name; "SkillLevel" also reads a skill
	/// id as argument 3. A dead actor logs an error and returns no value. Most names push one
	/// number, but "Postion" pushes the sequence {x, y} taken from the world position.
	/// </summary>
	public static int GetActorPropertyFromID(ILuaState _Lua )
	{
        int _Id = _Lua.L_CheckInteger(1);
        string type = _Lua.L_CheckString(2);
        if (ActorUtility.IsActorAlive(_Id) == false)
        {
            DebugEx.Error("Actor {0} Die,can't get property in lua",_Id);
            return 0;
        }

        ActorData NeedData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_Id];


        if ("Postion" == type)
        {
            List<float> _List = new List<float>();
            _List.Add(NeedData._Transform.position.x);
            _List.Add(NeedData._Transform.position.y);
            PushList<float>(_List, _Lua);
        }
        else if ("FaceDir" == type)
        {
            // The z scale is truncated to an int, so 1.0 gives 1 and -1.0 gives -1, while a
            // fractional scale such as 0.5 gives 0.
            PushRawValue((int)NeedData._Transform.localScale.z, _Lua);
        }
        else if ("Attack" == type)
        {
            PushRawValue(NeedData._Attack, _Lua);
        }
        else if ("Defense" == type)
        {
            PushRawValue(NeedData._Defense, _Lua);
        }
        else if ("MoveSpeed" == type)
        {
            PushRawValue(NeedData._MoveSpeed, _Lua);
        }
        else if ("HitRating" == type)
        {
            PushRawValue(NeedData._HitRating, _Lua);
        }
        else if ("DodgeRating" == type)
        {
            PushRawValue(NeedData._DodgeRating, _Lua);
        }
        else if("CritRating" == type)
        {
            PushRawValue(NeedData._CritRating, _Lua);
        }
        else if ("DamageResistancePercent" == type)
        {
            // The three percent properties are read from _PropertiesChangeByPercent at the index
            // of their PropGroup value.
            PushRawValue(NeedData._PropertiesChangeByPercent[(int) PropGroup.DamageResistancePercent], _Lua);
        }
        else if ("DamageAdditionPercent" == type)
        {
            PushRawValue(NeedData._PropertiesChangeByPercent[(int)PropGroup.DamageAdditionPercent], _Lua);
        }
        else if ("BreakDefensePercent" == type)
        {
            PushRawValue(NeedData._PropertiesChangeByPercent[(int)PropGroup.BreakDefensePercent], _Lua);
        }
        else if ("HP" == type)
        {
            PushRawValue(NeedData._HP, _Lua);
        }
        else if ("MaxHP" == type)
        {
            PushRawValue(NeedData._MaxHP, _Lua);
        }
        else if ("Recover" == type)
        {
            PushRawValue(NeedData._Recover, _Lua);
        }
        else if ("SkillLevel" == type)
        {
            // Only talent skills are searched. A null skill data object, or a skill id absent from
            // GetAllTalentSkills, logs an error and returns no value.
            int _skillId = _Lua.L_CheckInteger(3);
            RoleSkillDatas _PlayerSkill = NeedData._OriginDatas._skillDatas;
            if (_PlayerSkill == null)
            {
                DebugEx.Error("Can't find Skills Object For Lua!");
                return 0;
            }
            else if (_PlayerSkill.GetAllTalentSkills().ContainsKey(_skillId) == false)
            {
                DebugEx.Error("Can't find skill id for lua interface." + _skillId);
                return 0;
            }


            PushRawValue(_PlayerSkill.GetAllTalentSkills()[_skillId].CurrentLevel, _Lua);
        }
        else if ("DefenseType" == type)
        {
            // The defense type enum is sent as the decimal string of its integer value rather than
            // as a number.
            int _type = (int)(NeedData._OriginDatas._DefenseType);
            PushRawValue(_type.ToString(),_Lua);

        }
        else if (((int)PropertyModifyType.Flame).ToString() == type)
        {
            // In these three branches the name is matched against the decimal string of a
            // PropertyModifyType value, so Lua passes the enum's number as a string, and the total
            // at that enum index is pushed.
            PushRawValue(NeedData._PropertiesTotalValue[(int)PropertyModifyType.Flame], _Lua);

        }
        else if (((int)PropertyModifyType.Heart).ToString() == type)
        {
            PushRawValue(NeedData._PropertiesTotalValue[(int)PropertyModifyType.Heart], _Lua);

        }
        else if (((int)PropertyModifyType.Mastery).ToString() == type)
        {
            PushRawValue(NeedData._PropertiesTotalValue[(int)PropertyModifyType.Mastery], _Lua);

        }

        return 1;
	}

	

	/// <summary>
	/// Arguments are the actor id, the attribute name and an integer value; only "HP" changes
	/// anything. The actor is read straight from the dictionary indexer, so an unknown id throws
	/// KeyNotFoundException. The method returns 0 because nothing is pushed.
	/// </summary>
	public static int ModifyActorAttributeFromID(ILuaState _Lua )
	{
		int	actorID = _Lua.L_CheckInteger(1);
		string type = _Lua.L_CheckString(2);
		int val = _Lua.L_CheckInteger(3);

		ActorData NeedData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorID];

		if( "HP" == type)
		{
			NeedData._HP = val;
		}
		return 0;
	}


	/// <summary>
	/// Unity's float Range can return either bound, so the arguments (0, 1) may yield 1.0.
	/// </summary>
	public static int RandomFloatRange(ILuaState _Lua )
	{
		float top = (float)_Lua.L_CheckNumber(1);
		float buttom = (float)_Lua.L_CheckNumber(2);

		float rand = UnityEngine.Random.Range(top,buttom);
		PushRawValue(rand,_Lua);
		return 1;
	}


	/// <summary>
	/// Unity's integer Range excludes the upper bound: the arguments (1, 3) yield 1 or 2, and equal
	/// bounds such as (5, 5) yield 5.
	/// </summary>
	public static int RandomIntRange(ILuaState _Lua )
	{
		int top = _Lua.L_CheckInteger(1);
		int buttom = _Lua.L_CheckInteger(2);
		int rand = UnityEngine.Random.Range(top,buttom);
		PushRawValue(rand,_Lua);
		return 1;
	}

	//获得的是玩家本身的Id
	public static int GetEnemyIDs(ILuaState _Lua )
	{
		// Argument 1 is the asking actor's id. Each living actor for which IsSameTeamActor returns
		// 0 is collected by its dictionary key, and the keys go to Lua as a 1-based sequence.
		int _Id = _Lua.L_CheckInteger(1);


		List<int> _ObjList = new List<int>();
		
		foreach(var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas )
		{
			if( kv.Value._State.IsState( ActorStateType.Dead ) == true )   
			{
				continue;
			}

			// The team test is given the candidate's _Uid, while the result records the
			// candidate's dictionary key.
			int TeamMemberOrNot = ActorUtility.IsSameTeamActor( _Id , kv.Value._Uid )  ;
			
			if(  TeamMemberOrNot ==0)
			{
                _ObjList.Add(kv.Key);

			}
		}

		PushList<int>(_ObjList,_Lua);
		return 1;
	}

    /// <summary>
    /// Pushes a table keyed by actor id whose values are {x, y} tables built from localPosition
    /// (not the world position that "Postion" uses), for example {[7] = {x = 1.5, y = -2}}. The
    /// keys come from iterating a dictionary, so they are unique and Add cannot meet a duplicate.
    /// </summary>
    public static int GetEnemyPos(ILuaState _Lua)
    {
        int _Id = _Lua.L_CheckInteger(1);


        Dictionary<int, Position> _ObjDic = new Dictionary<int, Position>();

        foreach (var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (kv.Value._State.IsState(ActorStateType.Dead) == true)
            {
                continue;
            }

            int TeamMemberOrNot = ActorUtility.IsSameTeamActor(_Id, kv.Value._Uid);

            if (TeamMemberOrNot == 0)
            {
                Position _pos = new Position();
                _pos.x = kv.Value._Transform.localPosition.x;
                _pos.y = kv.Value._Transform.localPosition.y;
                _ObjDic.Add(kv.Key , _pos);

            }
        }

        PushDictonary<int ,Position>(_ObjDic, _Lua);
        return 1;
    }

    /// <summary>
    /// Same output shape as GetEnemyPos, but it keeps actors whose IsSameTeamActor result is 1. It
    /// also skips the asking actor itself and any actor whose _Mark.IsMajor() is false.
    /// </summary>
    public static int GetTeamMemberPos(ILuaState _Lua)
    {
        int _Id = _Lua.L_CheckInteger(1);


        Dictionary<int, Position> _ObjDic = new Dictionary<int, Position>();

        foreach (var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (kv.Value._State.IsState(ActorStateType.Dead) == true)
            {
                continue;
            }

            if(kv.Key == _Id)
            {
                continue;
            }

            if(kv.Value._Mark.IsMajor() == false)
            {
                continue;
            }

            int TeamMemberOrNot = ActorUtility.IsSameTeamActor(_Id, kv.Value._Uid);

            if (TeamMemberOrNot == 1)
            {
                Position _pos = new Position();
                _pos.x = kv.Value._Transform.localPosition.x;
                _pos.y = kv.Value._Transform.localPosition.y;
                _ObjDic.Add(kv.Key, _pos);

            }
        }

        PushDictonary<int, Position>(_ObjDic, _Lua);
        return 1;
    }

    /// <summary>
    /// Argument 2 is compared with each actor's _OriginDatas._ConfigId. When no living actor with
    /// team result 0 matches, the number 0 is pushed instead of an empty table, so Lua callers must
    /// test for 0 before indexing the result.
    /// </summary>
    public static int GetEnemyPosByProfession(ILuaState _Lua)
    {
        int _Id = _Lua.L_CheckInteger(1);
        int _profession = _Lua.L_CheckInteger(2);


        Dictionary<int, Position> _ObjDic = new Dictionary<int, Position>();

        foreach (var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (kv.Value._State.IsState(ActorStateType.Dead) == true)
            {
                continue;
            }

            int TeamMemberOrNot = ActorUtility.IsSameTeamActor(_Id, kv.Value._Uid);

            if (TeamMemberOrNot == 0 && kv.Value._OriginDatas._ConfigId == _profession)
            {
                Position _pos = new Position();
                _pos.x = kv.Value._Transform.localPosition.x;
                _pos.y = kv.Value._Transform.localPosition.y;
                _ObjDic.Add(kv.Key, _pos);
            }
        }

        if(_ObjDic.Count == 0)
        {
            PushRawValue(0,_Lua);
        }
        else
        {
            PushDictonary<int, Position>(_ObjDic, _Lua);
        }
      
        return 1;
    }
	

	/// <summary>
	/// Maps each living actor whose IsSameTeamActor result is 0 to its current raw HP.
	/// </summary>
	public static int GetEnemyBloodValue(ILuaState _Lua )
	{
		int _Id = _Lua.L_CheckInteger(1);
		
		Dictionary<int,int > _GetHpList = new Dictionary<int,int >();
		
		foreach(var kv in Singleton<DataCenter>.Ins.m_CombatData. m_CombatActorDatas)
		{
			if( kv.Value._State.IsState( ActorStateType.Dead ) == true )   
			{
				continue;
			}

			int TeamMemberOrNot = ActorUtility.IsSameTeamActor( _Id , kv.Value._Uid )  ;
			
			if(  TeamMemberOrNot ==0)
			{
				_GetHpList.Add(kv.Key, kv.Value._HP);

			}
		}

        PushDictonary<int , int>(_GetHpList, _Lua);
		return 1;
	}


	
	/// <summary>
	/// Maps each matching living actor to its HP in thousandths of MaxHP, truncated toward zero.
	/// For example, HP 45 of MaxHP 120 gives 0.375 * 1000 = 375, and full health gives 1000. The
	/// team test runs before the dead check here, but since both must pass, the selection is the
	/// same as in the other loops.
	/// </summary>
	public static int GetEnemyBloodPercent(ILuaState _Lua )
	{
		int _Id = _Lua.L_CheckInteger(1);
		
		Dictionary<int,int > _GetHpList = new Dictionary<int,int >();
		
		foreach(var kv in Singleton<DataCenter>.Ins.m_CombatData. m_CombatActorDatas)
		{
            int TeamMemberOrNot = ActorUtility.IsSameTeamActor(_Id, kv.Value._Uid);

            if (TeamMemberOrNot == 0)
            {
                if (kv.Value._State.IsState(ActorStateType.Dead) == true)
                {
                    continue;
                }

                float percent = (float)(kv.Value._HP) / (float)(kv.Value._MaxHP);

                percent *= 1000;

                int _Value = (int)percent;
                _GetHpList.Add(kv.Key, _Value);
            }
            
		}
		
        PushDictonary< int ,int >(_GetHpList, _Lua);
		return 1;
	}



	/// <summary>
	/// Same as GetEnemyBloodValue, but it selects actors whose IsSameTeamActor result is 1.
	/// </summary>
	public static int GetTeamMembBloodValue(ILuaState _Lua )
	{
		int _Id = _Lua.L_CheckInteger(1);
		
		Dictionary<int,int > _GetHpList = new Dictionary<int,int >();
		
		foreach(var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			if( kv.Value._State.IsState( ActorStateType.Dead ) == true )   
			{
				continue;
			}
			
			int TeamMemberOrNot = ActorUtility.IsSameTeamActor( _Id , kv.Value._Uid )  ;
			
			if(  TeamMemberOrNot ==1)
			{
				_GetHpList.Add(kv.Key , kv.Value._HP);
				
			}
		}
		
        PushDictonary<int ,int>(_GetHpList, _Lua);
		return 1;
	}

	/// <summary>
	/// Team counterpart of GetEnemyBloodPercent, using the same per-mille scale.
	/// </summary>
	public static int GetTeamMembBloodPercent(ILuaState _Lua )
	{
		int _Id = _Lua.L_CheckInteger(1);
		
		Dictionary<int,int > _GetHpList = new Dictionary<int,int >();
		
		foreach(var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{

            int TeamMemberOrNot = ActorUtility.IsSameTeamActor(_Id, kv.Value._Uid);

            if (TeamMemberOrNot == 1)
            {
                if (kv.Value._State.IsState(ActorStateType.Dead) == true)
                {
                    continue;
                }
                float percent = (float)(kv.Value._HP) / (float)(kv.Value._MaxHP);

                percent *= 1000;

                int _Value = (int)percent;

                _GetHpList.Add(kv.Key, _Value);
            }
            
		}
		
        PushDictonary<int ,int>(_GetHpList, _Lua);
		return 1;
	}

    /// <summary>
    /// Arguments are the caster id, the target id and the skill id as a string. int.Parse throws
    /// FormatException when that string is not an integer. The cast request is handed to the AIMG
    /// singleton.
    /// </summary>
    public static int CastSkillToTarget(ILuaState _Lua)
    {
        int _actorID = _Lua.L_CheckInteger(1);
        int _targetID = _Lua.L_CheckInteger(2);
        int _skillID = int.Parse(_Lua.L_CheckString(3));

        Singleton<AIMG>.Ins.SendSkillCastResponse(_actorID, _targetID, _skillID);
        return 1;
    }


    /// <summary>
    /// Forwards the trigger index and name to ClientLogic as a Level_Active_Trigger combat event,
    /// with null as the last event argument.
    /// </summary>
    public static int LevelActiveTrigger(ILuaState _Lua)
    {
        int index = _Lua.L_CheckInteger(1);
        string name = _Lua.L_CheckString(2);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger,index,name,null);

        return 1;
    }





	/// <summary>
	/// Builds a Lua table with one entry per public field and public property, instance or static,
	/// keyed by member name. Each value goes back through PushRawValue, so nested custom objects
	/// become nested tables.
	/// </summary>
	public static void PushUserDefinedData( object myObject,ILuaState lua )
	{
		
		System.Type type = myObject.GetType();
		FieldInfo[] fis = type.GetFields();
		PropertyInfo[] pis = type.GetProperties();
		
		lua.NewTable();
		for ( int i = 0 ; i < fis.Length ; ++i )
		{
			FieldInfo _info = fis[i];
			object tempValue = _info.GetValue( myObject );
			PushRawValue( _info.Name ,lua );
			PushRawValue( tempValue ,lua );
			// After the name and value are pushed, the table sits at index -3. RawSet pops both
			// and stores them without metamethods, leaving the table on top for the next pair.
			lua.RawSet( -3 );
		}
		
		for ( int j = 0 ; j < pis.Length ; ++j )
		{
			PropertyInfo _info = pis[j];
			object tempValue = _info.GetValue( myObject , null );
			PushRawValue( _info.Name ,lua );
			PushRawValue( tempValue , lua );
			lua.RawSet( -3 );
		}
	}
	
	/// <summary>
	/// Only int and string keys are accepted, checked by the short type name. Any other key type
	/// logs an error and returns without pushing a table.
	/// </summary>
	public static void PushDictonary<K,V>( Dictionary<K,V> dict, ILuaState lua )
	{

        Type Ktype = typeof(K);
        if (Ktype.Name != "Int32" && Ktype.Name != "String")
        {
            ULDebug.LogError("the key of dictionary can only be string or int");
            return;
        }

        lua.NewTable();


        foreach (var one in dict)
        {
            PushRawValue(one.Key, lua);
            PushRawValue(one.Value, lua);
            lua.RawSet(-3);
        }                
	}
	
	/// <summary>
	/// Lua sequences start at 1, so list item i is stored under key i + 1. An empty list pushes an
	/// empty table.
	/// </summary>
	public static void PushList<K>( List<K> list,  ILuaState lua )
	{
		
		lua.NewTable();
        for (int i = 0; i < list.Count; i++)
        {
			PushRawValue(i+1,lua);
			PushRawValue(list[i],lua);
			lua.RawSet(-3);       
        }
	}


	/// <summary>
	/// Chooses how to push by the runtime type's full name. Null becomes nil, bool a Lua boolean,
	/// and char a one-character string. Every numeric type except UInt64 and Decimal becomes a Lua
	/// number, while UInt64 uses PushUInt64. Decimal and values whose exact type is System.Object
	/// go in as light userdata, and everything else, such as Position, goes to PushUserDefinedData.
	/// </summary>
	public static void PushRawValue( object o ,ILuaState lua )
	{
        if (o == null)
        {
            lua.PushNil();
            return;
        }

        Type type = o.GetType();
        switch (type.FullName)
		{
        case "System.Boolean":
			lua.PushBoolean( (bool)o );
			break;
        case "System.Char":
            lua.PushString(((char)o).ToString());
			break;
        case "System.Byte":
            lua.PushNumber((byte)o);
			break;
        case "System.SByte":
            lua.PushNumber((sbyte)o);
			break;
        case "System.Int16":
            lua.PushNumber((Int16)o);
			break;
        case "System.UInt16":
            lua.PushNumber((UInt16)o);
			break;
        case "System.Int32":
            lua.PushNumber((Int32)o);
			break;
        case "System.UInt32":
            lua.PushNumber((UInt32)o);
			break;
        case "System.Int64":
            lua.PushNumber((Int64)o);
			break;
        case "System.UInt64":
            lua.PushUInt64((UInt64)o);
			break;
        case "System.Single":
            lua.PushNumber((Single)o);
			break;
        case "System.Double":
            lua.PushNumber((Double)o);
			break;
        case "System.Decimal":
            lua.PushLightUserData((Decimal)o);
			break;
        case "System.String":
            lua.PushString(o as string);
			break;
        case "System.Object":
            lua.PushLightUserData(o);
			break;
		default:
			PushUserDefinedData( o , lua );
			break;
		}
	}


	/// <summary>
	/// Converts a value from Lua to the type t with System.Convert. Null stays null, and a type
	/// outside the listed primitives returns o unchanged. Integer targets round to nearest with
	/// ties to even, so 2.7 gives 3 and 2.5 gives 2, and an out-of-range value throws
	/// OverflowException.
	/// </summary>
	public  static object reConvertLuaparam(System.Type t , object o)
	{
        if (o == null)
            return null;

		switch( t.FullName )
		{
		case "System.Boolean":
			return Convert.ToBoolean( o );
		case "System.Char":
			return Convert.ToChar( o );
		case "System.Byte":
			return Convert.ToByte( o );
		case "System.SByte":
			return Convert.ToSByte( o );
		case "System.Int16":
			return Convert.ToInt16( o );
		case "System.UInt16":
			return Convert.ToUInt16( o );
		case "System.Int32":
			return Convert.ToInt32( o );
		case "System.UInt32":
			return Convert.ToUInt32( o );
		case "System.Int64":
			return Convert.ToInt64( o );
		case "System.UInt64":
			return Convert.ToUInt64( o );
		case "System.Single":
			return Convert.ToSingle( o );
		case "System.Double":
			return Convert.ToDouble( o );
		case "System.Decimal":
			return Convert.ToDecimal( o );
		case "System.String":
			return Convert.ToString( o );
		default:
			return o;
		}
	}


    /// <summary>
    /// Plain pair of coordinates; PushRawValue reflects it into a Lua table with the fields x and
    /// y.
    /// </summary>
    public class Position
    {
        public float x;
        public float y;
    }
}
