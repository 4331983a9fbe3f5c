/*
 * Caches the "UnionMessage" table as UnionMessageConfig objects keyed by ID, loading it from the
 * config database lazily on the first GetConfig or GetConfigByKey call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnionMessageConfig {
	public int ID;
	public int MessageType;
	public string MessageText;
}

public class UnionMessageTable {
	private Dictionary<int, UnionMessageConfig> configs;
	public UnionMessageTable() {
	}
	public Dictionary<int, UnionMessageConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UnionMessageConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	/// <summary>
	/// A key that is absent logs an error and returns null, so callers must null-check the result.
	/// </summary>
	public UnionMessageConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnionMessageConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UnionMessage");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionMessage");
		int tmpLength = configList.Count;
		// Rows are read in order, and loading stops at the first row whose first cell is empty:
		// for rows starting "1", "2", "", "3", only IDs 1 and 2 are stored.
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnionMessageConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	private UnionMessageConfig processConfigData(List<string> configData) {
		UnionMessageConfig result = new UnionMessageConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.MessageType = TypeFunc.GetIntFromString(configData[1]);
			result.MessageText = configData[2];
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
