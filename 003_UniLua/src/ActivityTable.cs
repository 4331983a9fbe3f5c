/*
 * Caches the Activity table from the config database on the first lookup, one ActivityConfig per
 * row, keyed by its first cell read as a number. Cells map by position: type, condition, the
 * before and after texts, then three prize and quantity pairs.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// An activity: its type, condition, button texts and up to three prizes.
/// </summary>
public class ActivityConfig
{
	public int ID;
	public int Type;
	public int Condition1;
	public string Before;
	public string After;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
}

/// <summary>
/// Lazily loaded cache of the Activity table, keyed by ID.
/// </summary>
public class ActivityTable
{
	private Dictionary<int, ActivityConfig> configs = null;

	public ActivityConfig GetConfigByKey(int key)
	{
		// Only a null cache triggers a read, so later changes to the database are not seen.
		if (configs == null)
		{
			configs = new Dictionary<int, ActivityConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Activity");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Activity");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActivityConfig configData = processConfigData(results[i]);
			// A repeated ID throws from Add and stops the load, leaving the rows read so far in
			// the cache.
			configs.Add(configData.ID, configData);
		}
	}

	private ActivityConfig processConfigData(List<string> configData)
	{
		ActivityConfig retConfig = new ActivityConfig();
		// Eleven cells are read. A shorter row throws at the first missing one and keeps the
		// defaults from there on; e.g. a nine-cell row leaves Prize3 and Quantity3 at 0.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.Type = TypeFunc.GetIntFromString(configData[1]);
			retConfig.Condition1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.Before = configData[3];
			retConfig.After = configData[4];
			retConfig.Prize1 = TypeFunc.GetIntFromString(configData[5]);
			retConfig.Quantity1 = TypeFunc.GetIntFromString(configData[6]);
			retConfig.Prize2 = TypeFunc.GetIntFromString(configData[7]);
			retConfig.Quantity2 = TypeFunc.GetIntFromString(configData[8]);
			retConfig.Prize3 = TypeFunc.GetIntFromString(configData[9]);
			retConfig.Quantity3 = TypeFunc.GetIntFromString(configData[10]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
