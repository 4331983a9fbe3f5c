/*
 * Loads the EquitEvolve table from the config database on first use and keeps it as
 * EquitEvolveConfig objects keyed by ID. GetConfig and GetConfigByKey both start the same one-time
 * load through loadConfigFromDB, which parses each row with processConfigData.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// What an equipment evolve costs: three item and count pairs.
/// </summary>
public class EquitEvolveConfig
{
	public int ID;
	/// <summary>
	/// Cells 1 to 6 of a row fill the three pairs, each item ID followed by its count.
	/// </summary>
	public int EvolveItemID1;
	public int EvolveItemNum1;
	public int EvolveItemID2;
	public int EvolveItemNum2;
	public int EvolveItemID3;
	public int EvolveItemNum3;
}

/// <summary>
/// Lazily loaded cache of the EquitEvolve table, keyed by ID.
/// </summary>
public class EquitEvolveTable
{
	private Dictionary<int, EquitEvolveConfig> configs = null;

	/// <summary>
	/// Returns the cache itself, so a caller's changes to it show in every later lookup.
	/// </summary>
	public Dictionary<int, EquitEvolveConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, EquitEvolveConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public EquitEvolveConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, EquitEvolveConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from EquitEvolve");
			// Returns null for an ID not in the table; callers must check.
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquitEvolve");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			// An empty first cell ends the load; rows after it are skipped even if filled.
			if (results[i][0] == string.Empty)
				break;

			EquitEvolveConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private EquitEvolveConfig processConfigData(List<string> configData)
	{
		EquitEvolveConfig retConfig = new EquitEvolveConfig();
		// A row shorter than seven cells stops parsing at the missing cell; the config is still
		// returned and added.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.EvolveItemID1 = TypeFunc.GetIntFromString(configData[1]);
			retConfig.EvolveItemNum1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.EvolveItemID2 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.EvolveItemNum2 = TypeFunc.GetIntFromString(configData[4]);
			retConfig.EvolveItemID3 = TypeFunc.GetIntFromString(configData[5]);
			retConfig.EvolveItemNum3 = TypeFunc.GetIntFromString(configData[6]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
