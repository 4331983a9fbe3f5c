/*
 * Reads the UnionActive table from the config database once, on first request, and keeps it as a
 * dictionary from ID to a four-int record. Each row goes through processConfigData, which parses
 * cells 0 to 3, and is added under its parsed ID.
 */
using System;
using System.Collections.Generic;

public class UnionActiveConfig
{
	public int ID;
	public int ActiveNum;
	public int ActiveReward;
	public int RewardNum;
	public UnionActiveConfig() {}
};

public class UnionActiveTable
{
	private Dictionary<int, UnionActiveConfig> configs = null;

	public UnionActiveTable() {}

	public Dictionary<int, UnionActiveConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionActiveConfig>();

		    loadConfigFromDB();
		}
		// Returns the cached instance itself, not a copy, so all callers share it.
		return configs;
	}

	public UnionActiveConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionActiveConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from UnionActive");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionActive");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // A blank first cell marks the end of data; rows after it are ignored.
            if (results[i][0] == string.Empty)
                break;

            UnionActiveConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private UnionActiveConfig processConfigData(List<string> configData)
	{
        UnionActiveConfig retConfig = new UnionActiveConfig();
		// If a row has three cells, RewardNum stays 0 and the exception is only logged.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.ActiveNum =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.ActiveReward =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.RewardNum =  TypeFunc.GetIntFromString(configData[3]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
