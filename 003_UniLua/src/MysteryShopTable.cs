using System;
using System.Collections.Generic;

/// <summary>
/// A mystery shop slot and the category it shows under.
/// </summary>
public class MysteryShopConfig
{
	public int ID;
	public int ShowType;
}

/// <summary>
/// Lazily loaded cache of the MysteryShop table, keyed by ID.
/// </summary>
public class MysteryShopTable
{
	private Dictionary<int, MysteryShopConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public MysteryShopConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MysteryShop");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MysteryShop");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			MysteryShopConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private MysteryShopConfig processConfigData(List<string> configData)
	{
		MysteryShopConfig retConfig = new MysteryShopConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.ShowType = TypeFunc.GetIntFromString(configData[1]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
