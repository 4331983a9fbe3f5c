/*
 * Looks up ItemCombine rows by ID. The whole table is read from the config database into a
 * dictionary the first time GetConfigByKey is called. Each row becomes an ItemCombineConfig by
 * column position, and a missing ID is logged and answered with null.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Lazily loaded cache of the ItemCombine table, keyed by ID.
/// </summary>
public class ItemCombineTable
{
	private Dictionary<int, ItemCombineConfig> configs = null;

	public ItemCombineConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ItemCombineConfig>();
			// configs is set before the load runs, so a load that throws partway keeps the rows
			// read so far and is never tried again.
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ItemCombine");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ItemCombine");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ItemCombineConfig configData = processConfigData(results[i]);
			// Add throws on an ID already present, which ends the load at that row.
			configs.Add(configData.ID, configData);
		}
	}

	private ItemCombineConfig processConfigData(List<string> configData)
	{
		ItemCombineConfig retConfig = new ItemCombineConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.CombineOutID = TypeFunc.GetIntFromString(configData[1]);
			retConfig.ItemID1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.ItemNum1 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.ItemID2 = TypeFunc.GetIntFromString(configData[4]);
			retConfig.ItemNum2 = TypeFunc.GetIntFromString(configData[5]);
			retConfig.ItemID3 = TypeFunc.GetIntFromString(configData[6]);
			retConfig.ItemNum3 = TypeFunc.GetIntFromString(configData[7]);
			retConfig.CombineGold = TypeFunc.GetIntFromString(configData[8]);
			retConfig.NeedMclevel = TypeFunc.GetIntFromString(configData[9]);
		}
		catch (Exception e)
		{
			// A row shorter than ten cells throws at its first missing index; the config comes
			// back with its later fields left at zero and is still added.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
