/*
 * Loads the "UnionMain" table from the config database into a dictionary keyed by ID the first
 * time either public getter is called, then serves it from memory. loadConfigFromDB walks the rows
 * in order and hands each one to processConfigData, which maps column positions to the fields of
 * one UnionMainConfig. The result is added under its parsed ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One row of UnionMain: columns 0 to 6 map in order to ID through FuntionNum2, and columns 1 and 2
/// are kept as raw strings.
/// </summary>
public class UnionMainConfig {
	public int ID;
	public string UnionIconAtlas;
	public string UnionIconName;
	public int UnionLevel;
	public int UnionExp;
	public int FuntionNum;
	public int FuntionNum2;
}

public class UnionMainTable {
	private Dictionary<int, UnionMainConfig> configs;
	public UnionMainTable() {
	}
	public Dictionary<int, UnionMainConfig> GetConfig() {
		// The dictionary is created before loading because loadConfigFromDB adds into it. Once it
		// is non-null it is never reloaded.
		if (configs == null) {
			configs = new Dictionary<int, UnionMainConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UnionMainConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnionMainConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UnionMain");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionMain");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnionMainConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	private UnionMainConfig processConfigData(List<string> configData) {
		UnionMainConfig result = new UnionMainConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.UnionIconAtlas = configData[1];
			result.UnionIconName = configData[2];
			result.UnionLevel = TypeFunc.GetIntFromString(configData[3]);
			result.UnionExp = TypeFunc.GetIntFromString(configData[4]);
			result.FuntionNum = TypeFunc.GetIntFromString(configData[5]);
			result.FuntionNum2 = TypeFunc.GetIntFromString(configData[6]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
