/*
 * Holds the LevelContent rows in a dictionary keyed by ID, filled from the config database by
 * whichever of GetConfig or GetConfigByKey runs first. Each row's five cells map in order to the
 * ID, the floor and three drop item ids.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A level's floor and its three drop items.
/// </summary>
public class LevelContentConfig
{
	public int ID;
	public int LevelFloor;
	public int ItemDrop1;
	public int ItemDrop2;
	public int ItemDrop3;
}

/// <summary>
/// Lazily loaded cache of the LevelContent table, keyed by ID.
/// </summary>
public class LevelContentTable
{
	private Dictionary<int, LevelContentConfig> configs = null;

	public Dictionary<int, LevelContentConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, LevelContentConfig>();
			loadConfigFromDB();
		}
		// The returned dictionary is the cache itself, not a copy.
		return configs;
	}

	public LevelContentConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, LevelContentConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from LevelContent");
			// Unknown ids are logged and return null.
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LevelContent");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			LevelContentConfig configData = processConfigData(results[i]);
			// A repeated ID makes Add throw and ends the load at that row.
			configs.Add(configData.ID, configData);
		}
	}

	private LevelContentConfig processConfigData(List<string> configData)
	{
		LevelContentConfig retConfig = new LevelContentConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.LevelFloor = TypeFunc.GetIntFromString(configData[1]);
			retConfig.ItemDrop1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.ItemDrop2 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.ItemDrop3 = TypeFunc.GetIntFromString(configData[4]);
		}
		catch (Exception e)
		{
			// A row of fewer than five cells stops at the missing index, leaving the later drop
			// fields at 0; the config is still returned and added.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
