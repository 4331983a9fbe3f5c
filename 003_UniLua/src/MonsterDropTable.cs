using System;
using System.Collections.Generic;

/// <summary>
/// A combat drop: how it triggers, its effect, range, type and icon.
/// </summary>
public class MonsterDropConfig
{
	public int ID;
	public int TriggerType;
	public int ItemEffect;
	public string ItemRange;
	public int ItemType;
	public string ItemIconAtlas;
	public string ItemIconName;
}

/// <summary>
/// Lazily loaded cache of the MonsterDrop table, keyed by ID.
/// </summary>
public class MonsterDropTable
{
	private Dictionary<int, MonsterDropConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public MonsterDropConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterDropConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MonsterDrop");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonsterDrop");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			MonsterDropConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private MonsterDropConfig processConfigData(List<string> configData)
	{
		MonsterDropConfig retConfig = new MonsterDropConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.TriggerType = TypeFunc.GetIntFromString(configData[1]);
			retConfig.ItemEffect = TypeFunc.GetIntFromString(configData[2]);
			retConfig.ItemRange = configData[3];
			retConfig.ItemType = TypeFunc.GetIntFromString(configData[4]);
			retConfig.ItemIconAtlas = configData[5];
			retConfig.ItemIconName = configData[6];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
