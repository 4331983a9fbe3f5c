/*
 * Reads the HeroExchange table once into HeroExchangeConfig records keyed by ID and serves them
 * through two getters. Each row's columns 0 to 3 map to ID, ExchangeItemID, ExchangeItemNum and
 * HeroRewordId in that order. Both getters create the dictionary and call loadConfigFromDB when
 * configs is null, so the load happens at most once per table instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class HeroExchangeConfig
{
	public int ID;
	public int ExchangeItemID;
	public int ExchangeItemNum;
	public int HeroRewordId;
}

public class HeroExchangeTable
{
 
	private Dictionary<int, HeroExchangeConfig> configs;


	public Dictionary<int, HeroExchangeConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroExchangeConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public HeroExchangeConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroExchangeConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from HeroExchange");
			return null;
		}
			
		return configs[key];
	}

	/// <summary>
	/// Fetches every row as a list of strings, then adds one record per row until an empty first
	/// cell is reached.
	/// </summary>
	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HeroExchange");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// Returning here ends the load, so a blank ID in the middle of the table hides all
			// rows below it.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			HeroExchangeConfig config = processConfigData(ConfigInfo[i]);
			configs.Add(config.ID, config);
		}
	}

	HeroExchangeConfig processConfigData(List<string> configData)
	{
		HeroExchangeConfig 		tmpHeroExchangeInfo = new HeroExchangeConfig();
		// Errors such as a row shorter than four cells are caught and logged, and the record is
		// returned anyway.
		try
		{
			tmpHeroExchangeInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpHeroExchangeInfo.ExchangeItemID = TypeFunc.GetIntFromString (configData[1]);
			tmpHeroExchangeInfo.ExchangeItemNum = TypeFunc.GetIntFromString (configData[2]);
			tmpHeroExchangeInfo.HeroRewordId = TypeFunc.GetIntFromString (configData[3]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpHeroExchangeInfo;
	}
}
