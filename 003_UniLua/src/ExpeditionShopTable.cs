using System;
using System.Collections.Generic;

/// <summary>
/// An expedition shop entry: the item, its count, the currency item and the price.
/// </summary>
public class ExpeditionShopConfig
{
	public int ID;
	public int ItemID;
	public int ItemNum;
	public int CurrencyType;
	public int Price;
}

/// <summary>
/// Lazily loaded cache of the ExpeditionShop table, keyed by ID.
/// </summary>
public class ExpeditionShopTable
{
	private Dictionary<int, ExpeditionShopConfig> configs = null;

	public Dictionary<int, ExpeditionShopConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ExpeditionShopConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public ExpeditionShopConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ExpeditionShopConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ExpeditionShop");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ExpeditionShop");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ExpeditionShopConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private ExpeditionShopConfig processConfigData(List<string> configData)
	{
		ExpeditionShopConfig retConfig = new ExpeditionShopConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.ItemID = TypeFunc.GetIntFromString(configData[1]);
			retConfig.ItemNum = TypeFunc.GetIntFromString(configData[2]);
			retConfig.CurrencyType = TypeFunc.GetIntFromString(configData[3]);
			retConfig.Price = TypeFunc.GetIntFromString(configData[4]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
