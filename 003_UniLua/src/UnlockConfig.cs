/*
 * Reads the "Unlock" table once from the config database and keeps each row as an UnlockConfig of
 * three integers, ID, SystemType and Value, keyed by ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnlockConfig {
	public int ID;
	public int SystemType;
	public int Value;
}

public class UnlockTable {
	private Dictionary<int, UnlockConfig> configs;
	public UnlockTable() {
	}
	public Dictionary<int, UnlockConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UnlockConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	/// <summary>
	/// Looks up one row. An unknown key logs through DebugEx.Error and yields null rather than
	/// throwing.
	/// </summary>
	public UnlockConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnlockConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from Unlock");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Unlock");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			// The check compares against string.Empty, so a blank first cell ends the load and
			// later rows are never read.
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnlockConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	private UnlockConfig processConfigData(List<string> configData) {
		UnlockConfig result = new UnlockConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.SystemType = TypeFunc.GetIntFromString(configData[1]);
			result.Value = TypeFunc.GetIntFromString(configData[2]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
