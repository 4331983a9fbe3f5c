using System;
using System.Collections.Generic;

/// <summary>
/// An actor's advanced form: its resource and the item it needs.
/// </summary>
public class ActorAdvancedConfig
{
	public int ID;
	public int ActorResource;
	public int AdvancedNeedItem1;
	public int AdvancedItemNum1;
}

/// <summary>
/// Lazily loaded cache of the ActorAdvanced table, keyed by ID.
/// </summary>
public class ActorAdvancedTable
{
	private Dictionary<int, ActorAdvancedConfig> configs = null;

	public Dictionary<int, ActorAdvancedConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorAdvancedConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public ActorAdvancedConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorAdvancedConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ActorAdvanced");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorAdvanced");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorAdvancedConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private ActorAdvancedConfig processConfigData(List<string> configData)
	{
		ActorAdvancedConfig retConfig = new ActorAdvancedConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.ActorResource = TypeFunc.GetIntFromString(configData[1]);
			retConfig.AdvancedNeedItem1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.AdvancedItemNum1 = TypeFunc.GetIntFromString(configData[3]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
