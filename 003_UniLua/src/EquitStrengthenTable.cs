using System;
using System.Collections.Generic;

/// <summary>
/// An equipment strengthen row; only the ID is read.
/// </summary>
public class EquitStrengthenConfig
{
	public int ID;
}

/// <summary>
/// Lazily loaded cache of the EquitStrengthen table, keyed by ID.
/// </summary>
public class EquitStrengthenTable
{
	private Dictionary<int, EquitStrengthenConfig> configs = null;

	public Dictionary<int, EquitStrengthenConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, EquitStrengthenConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquitStrengthen");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			EquitStrengthenConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private EquitStrengthenConfig processConfigData(List<string> configData)
	{
		EquitStrengthenConfig retConfig = new EquitStrengthenConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
