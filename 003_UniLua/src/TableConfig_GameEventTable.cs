/*
 * Defines the GameEvent record and a table class that fills a dictionary of those records, keyed
 * by ID, from the config database on first use. GetConfig and GetConfigByKey both start the load
 * when configs is still null. loadConfigFromDB then converts each row with processConfigData,
 * reading columns 0 to 3 in field order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class GameEventConfig
{
	public int ID;
	public int EventMode;
	public int AdditionalID;
	public int ConditionData;
}

public class GameEventTable
{
 
	private Dictionary<int, GameEventConfig> configs;


	public Dictionary<int, GameEventConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GameEventConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// Returns null and logs an error when the key is missing, so callers must check the result
	/// before use.
	/// </summary>
	public GameEventConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GameEventConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from GameEvent");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "GameEvent");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// A row with an empty first cell ends the whole load here, not just that row.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			GameEventConfig config = processConfigData(ConfigInfo[i]);
			configs.Add(config.ID, config);
		}
	}

	GameEventConfig processConfigData(List<string> configData)
	{
		GameEventConfig 		tmpGameEventInfo = new GameEventConfig();
		// Any exception while reading columns is logged, and the partly filled record is still
		// returned and added.
		try
		{
			tmpGameEventInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpGameEventInfo.EventMode = TypeFunc.GetIntFromString (configData[1]);
			tmpGameEventInfo.AdditionalID = TypeFunc.GetIntFromString (configData[2]);
			tmpGameEventInfo.ConditionData = TypeFunc.GetIntFromString (configData[3]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpGameEventInfo;
	}
}
