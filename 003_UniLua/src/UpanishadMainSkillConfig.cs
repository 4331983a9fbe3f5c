/*
 * Caches the "UpanishadMainSkill" table as UpanishadMainSkillConfig entries keyed by ID, loading
 * it on the first call to either getter. Each row mixes text and numbers: columns 1 to 5 and 12 to
 * 13 are stored as read, while columns 0 and 6 to 11 go through TypeFunc.GetIntFromString.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UpanishadMainSkillConfig {
	public int ID;
	public string SkillIconAtlas;
	public string SkillIconName;
	public string DarkSkillIconAtlas;
	public string DarkSkillIconName;
	public string Name;
	public int MaxLevel;
	public int MercenaryLevel;
	/// <summary>
	/// UnlockID1/UnlockLevel1 and UnlockID2/UnlockLevel2 are read as pairs from columns 8-9 and
	/// 10-11.
	/// </summary>
	public int UnlockID1;
	public int UnlockLevel1;
	public int UnlockID2;
	public int UnlockLevel2;
	public string ReadySkillEffect;
	public string CastSkillEffect;
}

public class UpanishadMainSkillTable {
	private Dictionary<int, UpanishadMainSkillConfig> configs;
	public UpanishadMainSkillTable() {
	}
	public Dictionary<int, UpanishadMainSkillConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UpanishadMainSkillConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public UpanishadMainSkillConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UpanishadMainSkillConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UpanishadMainSkill");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UpanishadMainSkill");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UpanishadMainSkillConfig config = processConfigData(configList[tmpI]);
			// Adding under an ID that is already present throws, which ends the load with the
			// earlier rows kept.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Because assignment follows column order, an exception leaves only a leading part filled. A
	/// 12-cell row sets everything up to UnlockLevel2, while ReadySkillEffect and CastSkillEffect
	/// stay null.
	/// </summary>
	private UpanishadMainSkillConfig processConfigData(List<string> configData) {
		UpanishadMainSkillConfig result = new UpanishadMainSkillConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.SkillIconAtlas = configData[1];
			result.SkillIconName = configData[2];
			result.DarkSkillIconAtlas = configData[3];
			result.DarkSkillIconName = configData[4];
			result.Name = configData[5];
			result.MaxLevel = TypeFunc.GetIntFromString(configData[6]);
			result.MercenaryLevel = TypeFunc.GetIntFromString(configData[7]);
			result.UnlockID1 = TypeFunc.GetIntFromString(configData[8]);
			result.UnlockLevel1 = TypeFunc.GetIntFromString(configData[9]);
			result.UnlockID2 = TypeFunc.GetIntFromString(configData[10]);
			result.UnlockLevel2 = TypeFunc.GetIntFromString(configData[11]);
			result.ReadySkillEffect = configData[12];
			result.CastSkillEffect = configData[13];
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
