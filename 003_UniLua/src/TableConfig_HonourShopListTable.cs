/*
 * Reads the HonourShopList table into HonourShopListConfig records keyed by ID on first access
 * through either getter. Each row gives eight values in field order, with column 2 kept as text
 * for UlockTxt and the rest converted to integers. Loading stops at the first row with an empty
 * first cell, and each remaining row becomes one dictionary entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class HonourShopListConfig
{
	public int ID;
	public int Ulock;
	public string UlockTxt;
	public int UlockTip;
	public int ItemID;
	public int ItemNum;
	public int CurrencyType;
	public int Price;
}

public class HonourShopListTable
{
 
	private Dictionary<int, HonourShopListConfig> configs;


	/// <summary>
	/// Returns the shared cached dictionary, so changes a caller makes to it are seen by later
	/// lookups.
	/// </summary>
	public Dictionary<int, HonourShopListConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HonourShopListConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public HonourShopListConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HonourShopListConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from HonourShopList");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HonourShopList");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// A blank first cell is treated as the end of the data, so nothing below it loads.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			HonourShopListConfig config = processConfigData(ConfigInfo[i]);
			// Add throws on a duplicate ID, and the exception is not caught here.
			configs.Add(config.ID, config);
		}
	}

	HonourShopListConfig processConfigData(List<string> configData)
	{
		HonourShopListConfig 		tmpHonourShopListInfo = new HonourShopListConfig();
		try
		{
			tmpHonourShopListInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpHonourShopListInfo.Ulock = TypeFunc.GetIntFromString (configData[1]);
			// UlockTxt keeps the cell text unchanged; it is not converted.
			tmpHonourShopListInfo.UlockTxt = configData[2];
			tmpHonourShopListInfo.UlockTip = TypeFunc.GetIntFromString (configData[3]);
			tmpHonourShopListInfo.ItemID = TypeFunc.GetIntFromString (configData[4]);
			tmpHonourShopListInfo.ItemNum = TypeFunc.GetIntFromString (configData[5]);
			tmpHonourShopListInfo.CurrencyType = TypeFunc.GetIntFromString (configData[6]);
			tmpHonourShopListInfo.Price = TypeFunc.GetIntFromString (configData[7]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpHonourShopListInfo;
	}
}
