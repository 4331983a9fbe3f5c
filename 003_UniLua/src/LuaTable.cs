using System;
using System.Collections.Generic;

/// <summary>
/// A Lua function (file and name) and its parameter list.
/// </summary>
public class LuaConfig
{
	public int ID;
	public string LuaFile;
	public string LuaFunc;
	public string LuaParam;
}

/// <summary>
/// Lazily loaded cache of the Lua table, keyed by ID.
/// </summary>
public class LuaTable
{
	private Dictionary<int, LuaConfig> configs = null;

	public Dictionary<int, LuaConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, LuaConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public LuaConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, LuaConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Lua");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Lua");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			LuaConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private LuaConfig processConfigData(List<string> configData)
	{
		LuaConfig retConfig = new LuaConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.LuaFile = configData[1];
			retConfig.LuaFunc = configData[2];
			retConfig.LuaParam = configData[3];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
