using System;
using System.Collections.Generic;

/// <summary>
/// A level: mode, name, level, the comma list of levels before it, team size, energy cost, reset cost, gold, time limit
/// and its rooms' monsters (rooms split by ';', a room's ActorCommon ids by ',').
/// </summary>
public class LevelConfig
{
	public int ID;
	public int Type;
	public string LevelName;
	public int LevelLevel;
	public string PreLevel;
	public int RoleNum;
	public int ItemNum;
	public int ResetCost;
	public int RewardGold;
	public int TimeLimit;
	public string Monsters;
}

/// <summary>
/// Lazily loaded cache of the Level table, keyed by ID.
/// </summary>
public class LevelTable
{
	private Dictionary<int, LevelConfig> configs = null;

	public Dictionary<int, LevelConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, LevelConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public LevelConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, LevelConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Level");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Level");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			LevelConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private LevelConfig processConfigData(List<string> configData)
	{
		LevelConfig retConfig = new LevelConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.Type = TypeFunc.GetIntFromString(configData[1]);
			retConfig.LevelName = configData[2];
			retConfig.LevelLevel = TypeFunc.GetIntFromString(configData[3]);
			retConfig.PreLevel = configData[4];
			retConfig.RoleNum = TypeFunc.GetIntFromString(configData[5]);
			retConfig.ItemNum = TypeFunc.GetIntFromString(configData[6]);
			retConfig.ResetCost = TypeFunc.GetIntFromString(configData[7]);
			retConfig.RewardGold = TypeFunc.GetIntFromString(configData[8]);
			retConfig.TimeLimit = TypeFunc.GetIntFromString(configData[9]);
			retConfig.Monsters = configData[10];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
