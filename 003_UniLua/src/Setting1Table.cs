using System;
using System.Collections.Generic;

/// <summary>
/// A whole-number setting keyed by name.
/// </summary>
public class Setting1Config
{
	public string Key;
	public int Value;
}

/// <summary>
/// Lazily loaded cache of the Setting1 table, keyed by Key.
/// </summary>
public class Setting1Table
{
	private Dictionary<string, Setting1Config> configs = null;

	public Dictionary<string, Setting1Config> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<string, Setting1Config>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public Setting1Config GetConfigByKey(string key)
	{
		if (configs == null)
		{
			configs = new Dictionary<string, Setting1Config>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Setting1");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Setting1");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			Setting1Config configData = processConfigData(results[i]);
			configs.Add(configData.Key, configData);
		}
	}

	private Setting1Config processConfigData(List<string> configData)
	{
		Setting1Config retConfig = new Setting1Config();
		try
		{
			retConfig.Key = configData[0];
			retConfig.Value = TypeFunc.GetIntFromString(configData[1]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
