using System;
using System.Collections.Generic;

/// <summary>
/// A text keyed by its string ID.
/// </summary>
public class LocalicationConfig
{
	public string ID;
	public string cn;
}

/// <summary>
/// Lazily loaded cache of the Localication table, keyed by ID.
/// </summary>
public class LocalicationTable
{
	private Dictionary<string, LocalicationConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public LocalicationConfig GetConfigByKey(string key)
	{
		if (configs == null)
		{
			configs = new Dictionary<string, LocalicationConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Localication");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Localication");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			LocalicationConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private LocalicationConfig processConfigData(List<string> configData)
	{
		LocalicationConfig retConfig = new LocalicationConfig();
		try
		{
			retConfig.ID = configData[0];
			retConfig.cn = configData[1];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
