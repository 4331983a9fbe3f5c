using System;
using System.Collections.Generic;

/// <summary>
/// A blocked word.
/// </summary>
public class KeyWordConfig
{
	public int ID;
	public string KeyWord;
}

/// <summary>
/// Lazily loaded cache of the KeyWord table, keyed by ID.
/// </summary>
public class KeyWordTable
{
	private Dictionary<int, KeyWordConfig> configs = null;

	public Dictionary<int, KeyWordConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, KeyWordConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "KeyWord");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			KeyWordConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private KeyWordConfig processConfigData(List<string> configData)
	{
		KeyWordConfig retConfig = new KeyWordConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.KeyWord = configData[1];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
