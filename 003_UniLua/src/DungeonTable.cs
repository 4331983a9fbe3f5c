/*
 * Loads the Dungeon table from the config database into DungeonConfig objects on the first lookup
 * and serves them by ID afterwards. GetConfigByKey starts the one-time load through
 * loadConfigFromDB, which parses each row with processConfigData.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A dungeon's rank rewards: four item and count pairs.
/// </summary>
public class DungeonConfig
{
	public int ID;
	public int RankRewardItem1;
	public int RankRewardData1;
	public int RankRewardItem2;
	public int RankRewardData2;
	public int RankRewardItem3;
	public int RankRewardData3;
	public int RankRewardItem4;
	public int RankRewardData4;
}

/// <summary>
/// Lazily loaded cache of the Dungeon table, keyed by ID.
/// </summary>
public class DungeonTable
{
	private Dictionary<int, DungeonConfig> configs = null;

	public DungeonConfig GetConfigByKey(int key)
	{
		// The dictionary is set before the load, so a load that stops partway is never retried.
		if (configs == null)
		{
			configs = new Dictionary<int, DungeonConfig>();
			loadConfigFromDB();
		}

		// A missing ID logs and returns null, as does every ID when ReadFullTable found no rows;
		// callers must check.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Dungeon");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Dungeon");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			// With first cells "1", "", "3", only ID 1 is loaded; rows after the empty one are
			// never read.
			if (results[i][0] == string.Empty)
				break;

			DungeonConfig configData = processConfigData(results[i]);
			// Dictionary.Add throws on an ID already loaded, so IDs must be unique in the table.
			configs.Add(configData.ID, configData);
		}
	}

	private DungeonConfig processConfigData(List<string> configData)
	{
		DungeonConfig retConfig = new DungeonConfig();
		// On a short row the list indexer throws; fields set before the missing cell keep their
		// values and the rest stay 0.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.RankRewardItem1 = TypeFunc.GetIntFromString(configData[1]);
			retConfig.RankRewardData1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.RankRewardItem2 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.RankRewardData2 = TypeFunc.GetIntFromString(configData[4]);
			retConfig.RankRewardItem3 = TypeFunc.GetIntFromString(configData[5]);
			retConfig.RankRewardData3 = TypeFunc.GetIntFromString(configData[6]);
			retConfig.RankRewardItem4 = TypeFunc.GetIntFromString(configData[7]);
			retConfig.RankRewardData4 = TypeFunc.GetIntFromString(configData[8]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
