/*
 * Loads the CrusadeShop table of ConfigDB into a dictionary of CrusadeShopConfig rows keyed by ID,
 * on first use. GetConfig and GetConfigByKey share the same null check, so whichever is called
 * first triggers loadConfigFromDB. That method reads every row and hands each to
 * processConfigData.
 */
using System.Collections.Generic;
using UnityEngine;

public class CrusadeShopConfig
{
    public int ID;
    public int ItemID;
    public int ItemNum;
    public int CurrencyType;
    public int Price;
}
public class CrusadeShopTable
{
    Dictionary<int, CrusadeShopConfig> configs;
    public Dictionary<int, CrusadeShopConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, CrusadeShopConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public CrusadeShopConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, CrusadeShopConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from CrusadeShop");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> cacheTable = Singleton <DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "CrusadeShop");
        int count = cacheTable.Count; 
        for (int i = 0; i < count; i++)
        {
            // Loading stops at the first row whose first cell is empty; rows after it are never
            // read, even if they hold data.
            if (cacheTable[i][0] == string.Empty) return;
            CrusadeShopConfig config = processConfigData(cacheTable[i]);
            // A repeated ID makes Dictionary.Add throw. The exception leaves loadConfigFromDB with
            // configs already non-null, so later calls return the rows added so far without
            // loading again.
            configs.Add(config.ID, config);
        }
    }

    private CrusadeShopConfig processConfigData(List<string> configData)
    {
        CrusadeShopConfig config = new CrusadeShopConfig();
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.ItemID = TypeFunc.GetIntFromString(configData[1]);
            config.ItemNum = TypeFunc.GetIntFromString(configData[2]);
            config.CurrencyType = TypeFunc.GetIntFromString(configData[3]);
            config.Price = TypeFunc.GetIntFromString(configData[4]);
        }
        catch (System.Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }

}
