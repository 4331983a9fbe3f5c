/*
 * Reads the "UnionShop" table once into a dictionary of UnionShopConfig keyed by ID. Each row's
 * five cells are parsed to integers by TypeFunc.GetIntFromString in column order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnionShopConfig {
	public int ID;
	public int ItemID;
	public int ItemNum;
	public int CurrencyType;
	public int Price;
}

public class UnionShopTable {
	private Dictionary<int, UnionShopConfig> configs;
	public UnionShopTable() {
	}
	public Dictionary<int, UnionShopConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UnionShopConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UnionShopConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnionShopConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UnionShop");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionShop");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnionShopConfig config = processConfigData(configList[tmpI]);
			// Dictionary.Add throws on a repeated ID, so the exception leaves loadConfigFromDB
			// with only the earlier rows stored. Because configs is no longer null, later calls
			// return that partial set.
			configs.Add(config.ID, config);
		}
	}

	private UnionShopConfig processConfigData(List<string> configData) {
		UnionShopConfig result = new UnionShopConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.ItemID = TypeFunc.GetIntFromString(configData[1]);
			result.ItemNum = TypeFunc.GetIntFromString(configData[2]);
			result.CurrencyType = TypeFunc.GetIntFromString(configData[3]);
			// Price is the last column, index 4. A row with only four cells throws here, the catch
			// logs it, and the object keeps Price at 0.
			result.Price = TypeFunc.GetIntFromString(configData[4]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
