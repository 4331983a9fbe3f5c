/*
 * Keeps the "Upgrade" table in a dictionary of UpgradeConfig keyed by ID, filled from the config
 * database on the first lookup. Each row has four integer columns: ID, StepType, StepDataType and
 * StepData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UpgradeConfig {
	public int ID;
	public int StepType;
	public int StepDataType;
	public int StepData;
}

public class UpgradeTable {
	private Dictionary<int, UpgradeConfig> configs;
	public UpgradeTable() {
	}
	public Dictionary<int, UpgradeConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UpgradeConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UpgradeConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UpgradeConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from Upgrade");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		// ReadFullTable returns rows as lists of strings. An empty result leaves the dictionary
		// empty but cached, and every GetConfigByKey call then logs and returns null.
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Upgrade");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UpgradeConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	private UpgradeConfig processConfigData(List<string> configData) {
		UpgradeConfig result = new UpgradeConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.StepType = TypeFunc.GetIntFromString(configData[1]);
			result.StepDataType = TypeFunc.GetIntFromString(configData[2]);
			// StepData is column 3. A row shorter than four cells is logged and keeps StepData at
			// 0.
			result.StepData = TypeFunc.GetIntFromString(configData[3]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
