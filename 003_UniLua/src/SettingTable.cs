using System;
using System.Collections.Generic;

/// <summary>
/// A text setting keyed by name.
/// </summary>
public class SettingConfig
{
	public string Key;
	public string Value;
}

/// <summary>
/// Lazily loaded cache of the Setting table, keyed by Key.
/// </summary>
public class SettingTable
{
	private Dictionary<string, SettingConfig> configs = null;

	public Dictionary<string, SettingConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<string, SettingConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public SettingConfig GetConfigByKey(string key)
	{
		if (configs == null)
		{
			configs = new Dictionary<string, SettingConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Setting");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Setting");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			SettingConfig configData = processConfigData(results[i]);
			configs.Add(configData.Key, configData);
		}
	}

	private SettingConfig processConfigData(List<string> configData)
	{
		SettingConfig retConfig = new SettingConfig();
		try
		{
			retConfig.Key = configData[0];
			retConfig.Value = configData[1];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
