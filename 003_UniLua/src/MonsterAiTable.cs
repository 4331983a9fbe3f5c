using System;
using System.Collections.Generic;

/// <summary>
/// An actor's AI: the ranges it looks for targets in, its counter, the skills it casts by itself and
/// when, its born dialogue, its counter's course and its Lua conditions.
/// </summary>
public class MonsterAiConfig
{
	public int ID;
	public int DefenseRange;
	public int DefenseRange2;
	public int Counter;
	public int StartRule;
	public int StartAction;
	public int SkillRule;
	public int SkillStartCD;
	public int SkillCD;
	public string AutoSkill;
	public int DialogueID;
	public int ScalerType;
	public int Points;
	public string Complete;
	public string Condition;
	public string ConditionAction;
}

/// <summary>
/// Lazily loaded cache of the MonsterAi table, keyed by ID.
/// </summary>
public class MonsterAiTable
{
	private Dictionary<int, MonsterAiConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public MonsterAiConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterAiConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MonsterAi");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonsterAi");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			MonsterAiConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private MonsterAiConfig processConfigData(List<string> configData)
	{
		MonsterAiConfig retConfig = new MonsterAiConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.DefenseRange = TypeFunc.GetIntFromString(configData[1]);
			retConfig.DefenseRange2 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.Counter = TypeFunc.GetIntFromString(configData[3]);
			retConfig.StartRule = TypeFunc.GetIntFromString(configData[4]);
			retConfig.StartAction = TypeFunc.GetIntFromString(configData[5]);
			retConfig.SkillRule = TypeFunc.GetIntFromString(configData[6]);
			retConfig.SkillStartCD = TypeFunc.GetIntFromString(configData[7]);
			retConfig.SkillCD = TypeFunc.GetIntFromString(configData[8]);
			retConfig.AutoSkill = configData[9];
			retConfig.DialogueID = TypeFunc.GetIntFromString(configData[10]);
			retConfig.ScalerType = TypeFunc.GetIntFromString(configData[11]);
			retConfig.Points = TypeFunc.GetIntFromString(configData[12]);
			retConfig.Complete = configData[13];
			retConfig.Condition = configData[14];
			retConfig.ConditionAction = configData[15];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
