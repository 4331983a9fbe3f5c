using System;
using System.Collections.Generic;

/// <summary>
/// An actor attribute row; only the ID is read.
/// </summary>
public class ActorAttributeConfig
{
	public int ID;
}

/// <summary>
/// Lazily loaded cache of the ActorAttribute table, keyed by ID.
/// </summary>
public class ActorAttributeTable
{
	private Dictionary<int, ActorAttributeConfig> configs = null;

	public Dictionary<int, ActorAttributeConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorAttributeConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorAttribute");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorAttributeConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private ActorAttributeConfig processConfigData(List<string> configData)
	{
		ActorAttributeConfig retConfig = new ActorAttributeConfig();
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
