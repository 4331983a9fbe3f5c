using System;
using System.Collections.Generic;

/// <summary>
/// A buff and the affect string it applies.
/// </summary>
public class MonomerBuffConfig
{
	public int ID;
	public string AffectData;
}

/// <summary>
/// Lazily loaded cache of the MonomerBuff table, keyed by ID.
/// </summary>
public class MonomerBuffTable
{
	private Dictionary<int, MonomerBuffConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public MonomerBuffConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonomerBuffConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MonomerBuff");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonomerBuff");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			MonomerBuffConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private MonomerBuffConfig processConfigData(List<string> configData)
	{
		MonomerBuffConfig retConfig = new MonomerBuffConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.AffectData = configData[1];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
