using System;
using System.Collections.Generic;

/// <summary>
/// The experience a level needs.
/// </summary>
public class ActorExpConfig
{
	public int ID;
	public int LevelExp;
}

/// <summary>
/// Lazily loaded cache of the ActorExp table, keyed by ID.
/// </summary>
public class ActorExpTable
{
	private Dictionary<int, ActorExpConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public ActorExpConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorExpConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ActorExp");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorExp");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorExpConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private ActorExpConfig processConfigData(List<string> configData)
	{
		ActorExpConfig retConfig = new ActorExpConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.LevelExp = TypeFunc.GetIntFromString(configData[1]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
