/*
 * Builds an ID-keyed cache of UnionShopItemConfig from the "UnionShopItem" table the first time it
 * is requested. Each row has fourteen integer columns, all parsed through
 * TypeFunc.GetIntFromString: ID, ShopItemID, UnlockLevel, ten LevelNum values and
 * NeedContribution.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnionShopItemConfig {
	public int ID;
	public int ShopItemID;
	public int UnlockLevel;
	/// <summary>
	/// LevelNum1 to LevelNum10 come from consecutive columns 3 to 12, so LevelNumN is read from
	/// index N + 2. For example, LevelNum7 is configData[9].
	/// </summary>
	public int LevelNum1;
	public int LevelNum2;
	public int LevelNum3;
	public int LevelNum4;
	public int LevelNum5;
	public int LevelNum6;
	public int LevelNum7;
	public int LevelNum8;
	public int LevelNum9;
	public int LevelNum10;
	public int NeedContribution;
}

public class UnionShopItemTable {
	private Dictionary<int, UnionShopItemConfig> configs;
	public UnionShopItemTable() {
	}
	public Dictionary<int, UnionShopItemConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UnionShopItemConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UnionShopItemConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnionShopItemConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UnionShopItem");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionShopItem");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			// An empty first cell ends loading for the whole table, so rows after it are ignored
			// rather than skipped one by one. A row with no cells at all throws here, outside the
			// try in processConfigData.
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnionShopItemConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	private UnionShopItemConfig processConfigData(List<string> configData) {
		UnionShopItemConfig result = new UnionShopItemConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.ShopItemID = TypeFunc.GetIntFromString(configData[1]);
			result.UnlockLevel = TypeFunc.GetIntFromString(configData[2]);
			result.LevelNum1 = TypeFunc.GetIntFromString(configData[3]);
			result.LevelNum2 = TypeFunc.GetIntFromString(configData[4]);
			result.LevelNum3 = TypeFunc.GetIntFromString(configData[5]);
			result.LevelNum4 = TypeFunc.GetIntFromString(configData[6]);
			result.LevelNum5 = TypeFunc.GetIntFromString(configData[7]);
			result.LevelNum6 = TypeFunc.GetIntFromString(configData[8]);
			result.LevelNum7 = TypeFunc.GetIntFromString(configData[9]);
			result.LevelNum8 = TypeFunc.GetIntFromString(configData[10]);
			result.LevelNum9 = TypeFunc.GetIntFromString(configData[11]);
			result.LevelNum10 = TypeFunc.GetIntFromString(configData[12]);
			// NeedContribution at index 13 needs rows of at least 14 cells. Shorter rows are
			// caught and leave this field at 0.
			result.NeedContribution = TypeFunc.GetIntFromString(configData[13]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
