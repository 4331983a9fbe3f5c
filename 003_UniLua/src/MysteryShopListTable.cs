using System;
using System.Collections.Generic;

/// <summary>
/// A mystery shop entry: the item, the currency item and the price.
/// </summary>
public class MysteryShopListConfig
{
	public int ID;
	public int ItemID;
	public int CurrencyType;
	public int Price;
}

/// <summary>
/// Lazily loaded cache of the MysteryShopList table, keyed by ID.
/// </summary>
public class MysteryShopListTable
{
	private Dictionary<int, MysteryShopListConfig> configs = null;

	public Dictionary<int, MysteryShopListConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopListConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public MysteryShopListConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopListConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MysteryShopList");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MysteryShopList");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			MysteryShopListConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private MysteryShopListConfig processConfigData(List<string> configData)
	{
		MysteryShopListConfig retConfig = new MysteryShopListConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.ItemID = TypeFunc.GetIntFromString(configData[1]);
			retConfig.CurrencyType = TypeFunc.GetIntFromString(configData[2]);
			retConfig.Price = TypeFunc.GetIntFromString(configData[3]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
