/*
 * Lazily loads the "Weapon" table into WeaponConfig entries keyed by ID. Only the ID column is
 * converted with TypeFunc.GetIntFromString; the other eight cells are stored as the strings read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WeaponConfig {
	public int ID;
	public string Name;
	public string ResAtalas;
	/// <summary>
	/// BoneName1/TextureName1 and BoneName2/TextureName2 are read as pairs from columns 3-4 and
	/// 5-6.
	/// </summary>
	public string BoneName1;
	public string TextureName1;
	public string BoneName2;
	public string TextureName2;
	public string EffectName1;
	public string EffectName2;
}

public class WeaponTable {
	private Dictionary<int, WeaponConfig> configs;
	public WeaponTable() {
	}
	public Dictionary<int, WeaponConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, WeaponConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public WeaponConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, WeaponConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from Weapon");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Weapon");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			WeaponConfig config = processConfigData(configList[tmpI]);
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// With string cells copied directly, a short row triggers the catch. A 5-cell row fills fields
	/// up to TextureName1 and leaves BoneName2 onward null.
	/// </summary>
	private WeaponConfig processConfigData(List<string> configData) {
		WeaponConfig result = new WeaponConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.Name = configData[1];
			result.ResAtalas = configData[2];
			result.BoneName1 = configData[3];
			result.TextureName1 = configData[4];
			result.BoneName2 = configData[5];
			result.TextureName2 = configData[6];
			result.EffectName1 = configData[7];
			result.EffectName2 = configData[8];
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
