/*
 * Loads the UnionBoss rows on first use and returns them by ID. Each row is twelve integer cells:
 * ID and Type, then DmgMin, DmgMax, Contribution and ShopPoint, then three ItemId and ItemNum
 * pairs in cells 6 to 11. Whichever getter runs first builds the dictionary and fills it; every
 * later call reads the cache.
 */
using System;
using System.Collections.Generic;

public class UnionBossConfig
{
	public int ID;
	public int Type;
	public int DmgMin;
	public int DmgMax;
	public int Contribution;
	public int ShopPoint;
	/// <summary>
	/// Pairs are read in order: ItemId1 from cell 6, ItemNum1 from cell 7, and so on up to ItemNum3
	/// from cell 11.
	/// </summary>
	public int ItemId1;
	public int ItemNum1;
	public int ItemId2;
	public int ItemNum2;
	public int ItemId3;
	public int ItemNum3;
	public UnionBossConfig() {}
};

public class UnionBossTable
{
	private Dictionary<int, UnionBossConfig> configs = null;

	public UnionBossTable() {}

	public Dictionary<int, UnionBossConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionBossConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public UnionBossConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionBossConfig>();

            loadConfigFromDB();
		}

		// Unknown IDs log an error and yield null.
		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from UnionBoss");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionBoss");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // Stops at the first row with an empty first cell.
            if (results[i][0] == string.Empty)
                break;

            UnionBossConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private UnionBossConfig processConfigData(List<string> configData)
	{
        UnionBossConfig retConfig = new UnionBossConfig();
		// A row cut short after cell 7 logs an exception and returns with both later item pairs at
		// 0.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.Type =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.DmgMin =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.DmgMax =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.Contribution =  TypeFunc.GetIntFromString(configData[4]);
			retConfig.ShopPoint =  TypeFunc.GetIntFromString(configData[5]);
			retConfig.ItemId1 =  TypeFunc.GetIntFromString(configData[6]);
			retConfig.ItemNum1 =  TypeFunc.GetIntFromString(configData[7]);
			retConfig.ItemId2 =  TypeFunc.GetIntFromString(configData[8]);
			retConfig.ItemNum2 =  TypeFunc.GetIntFromString(configData[9]);
			retConfig.ItemId3 =  TypeFunc.GetIntFromString(configData[10]);
			retConfig.ItemNum3 =  TypeFunc.GetIntFromString(configData[11]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
