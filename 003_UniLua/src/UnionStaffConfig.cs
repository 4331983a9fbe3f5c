/*
 * Lazily loads the "UnionStaff" table into UnionStaffConfig objects keyed by ID. loadConfigFromDB
 * reads the full table, and processConfigData converts cells 0 to 9 to integers in declaration
 * order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnionStaffConfig {
	public int ID;
	public int Type;
	public int ItemID;
	public int ItemNum;
	public int ItemNumUp;
	public int AddShopExp;
	public int AddBossExp;
	public int AddContribution;
	public int AddShopToken;
	public int UnionLevelNum;
}

public class UnionStaffTable {
	private Dictionary<int, UnionStaffConfig> configs;
	public UnionStaffTable() {
	}
	public Dictionary<int, UnionStaffConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, UnionStaffConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	/// <summary>
	/// Loads the table on first use exactly as GetConfig does, so either getter may be called
	/// first.
	/// </summary>
	public UnionStaffConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, UnionStaffConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from UnionStaff");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionStaff");
		int tmpLength = configList.Count;
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			UnionStaffConfig config = processConfigData(configList[tmpI]);
			// The parsed ID becomes the key, not the row position.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Cells are read in order, so a failure stops at the first bad column. A row of 6 cells fills
	/// ID through AddShopExp, while AddBossExp, AddContribution, AddShopToken and UnionLevelNum
	/// stay 0.
	/// </summary>
	private UnionStaffConfig processConfigData(List<string> configData) {
		UnionStaffConfig result = new UnionStaffConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.Type = TypeFunc.GetIntFromString(configData[1]);
			result.ItemID = TypeFunc.GetIntFromString(configData[2]);
			result.ItemNum = TypeFunc.GetIntFromString(configData[3]);
			result.ItemNumUp = TypeFunc.GetIntFromString(configData[4]);
			result.AddShopExp = TypeFunc.GetIntFromString(configData[5]);
			result.AddBossExp = TypeFunc.GetIntFromString(configData[6]);
			result.AddContribution = TypeFunc.GetIntFromString(configData[7]);
			result.AddShopToken = TypeFunc.GetIntFromString(configData[8]);
			result.UnionLevelNum = TypeFunc.GetIntFromString(configData[9]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
