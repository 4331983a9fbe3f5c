using System;
using System.Collections.Generic;

/// <summary>
/// Where a jump goes: the system and its level parameter.
/// </summary>
public class JumpInterfaceConfig
{
	public int ID;
	public int JumpSystem;
	public int Parameter2;
}

/// <summary>
/// Lazily loaded cache of the JumpInterface table, keyed by ID.
/// </summary>
public class JumpInterfaceTable
{
	private Dictionary<int, JumpInterfaceConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public JumpInterfaceConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, JumpInterfaceConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from JumpInterface");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "JumpInterface");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			JumpInterfaceConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private JumpInterfaceConfig processConfigData(List<string> configData)
	{
		JumpInterfaceConfig retConfig = new JumpInterfaceConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.JumpSystem = TypeFunc.GetIntFromString(configData[1]);
			retConfig.Parameter2 = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
