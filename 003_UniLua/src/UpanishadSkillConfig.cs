/*
 * Loads the "UpanishadSkill" table into UpanishadSkillConfig objects keyed by ID on first access
 * and returns them from memory afterwards. Each row carries a text description, a SkillMainId and
 * two cost item/amount pairs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UpanishadSkillConfig {
	public int ID;
	public string Describe;
	/// <summary>
	/// SkillMainId is a plain integer column, and nothing here checks it against another table.
	/// </summary>
	public int SkillMainId;
	public int CostItem1;
	public int CostNum1;
	public int CostItem2;
	public int CostNum2;
}

public class UpanishadSkillTable {
	private Dictionary<int, UpanishadSkillConfig> configs;
	public UpanishadSkillTable() {
	}
	public Dictionary<int, UpanishadSkillConfig> GetConfig() {
		// The field is assigned before loading because loadConfigFromDB writes into it. A load
		// that throws midway still leaves it non-null, so the table is not read again.
		if (configs == null) {
			configs = new Dictionary<int, UpanishadSkillConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UpanishadSkillConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UpanishadSkillConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UpanishadSkill");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UpanishadSkill");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UpanishadSkillConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	private UpanishadSkillConfig processConfigData(List<string> configData) {
		UpanishadSkillConfig result = new UpanishadSkillConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.Describe = configData[1];
			result.SkillMainId = TypeFunc.GetIntFromString(configData[2]);
			// Cost pairs sit in columns 3-4 and 5-6, each item ID followed by its amount.
			result.CostItem1 = TypeFunc.GetIntFromString(configData[3]);
			result.CostNum1 = TypeFunc.GetIntFromString(configData[4]);
			result.CostItem2 = TypeFunc.GetIntFromString(configData[5]);
			result.CostNum2 = TypeFunc.GetIntFromString(configData[6]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
