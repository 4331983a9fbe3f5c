/*
 * Loads the "UnionShopExp" table into UnionShopExpConfig entries keyed by ID on first access. Each
 * row holds three integer columns: ID, UnionShopLevel and UnionShopExp.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnionShopExpConfig {
	public int ID;
	public int UnionShopLevel;
	public int UnionShopExp;
}

public class UnionShopExpTable {
	private Dictionary<int, UnionShopExpConfig> configs;
	public UnionShopExpTable() {
	}
	/// <summary>
	/// Returns the cached dictionary itself, not a copy, so changes made by a caller are seen by
	/// every later lookup.
	/// </summary>
	public Dictionary<int, UnionShopExpConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UnionShopExpConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UnionShopExpConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnionShopExpConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UnionShopExp");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionShopExp");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnionShopExpConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Any exception while reading cells is logged, and the partly filled object is still returned
	/// and stored, with unread fields left at 0.
	/// </summary>
	private UnionShopExpConfig processConfigData(List<string> configData) {
		UnionShopExpConfig result = new UnionShopExpConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.UnionShopLevel = TypeFunc.GetIntFromString(configData[1]);
			result.UnionShopExp = TypeFunc.GetIntFromString(configData[2]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
