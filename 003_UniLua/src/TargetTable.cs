/*
 * Loads the Target table once and serves TargetConfig records by ID. The first call to either
 * getter creates the dictionary and fills it from the config database; later calls only read it.
 */
using System;
using System.Collections.Generic;

public class TargetConfig
{
	public int ID;
	public int Aim;
	public int Team;
	public int RangeType;
	/// <summary>
	/// Kept as raw cell text; no parsing is done here.
	/// </summary>
	public string RangeParam;
	public int Warning;
	public TargetConfig() {}
};

public class TargetTable
{
	private Dictionary<int, TargetConfig> configs = null;

	public TargetTable() {}

	public Dictionary<int, TargetConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TargetConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public TargetConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TargetConfig>();

            loadConfigFromDB();
		}

		// ContainsKey then the indexer means two lookups for a hit; a miss is logged and returns
		// null.
		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from Target");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Target");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            TargetConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private TargetConfig processConfigData(List<string> configData)
	{
        // Created before the try so that a failure while parsing still returns an object, with
        // fields after the failing cell left at 0 or null.
        TargetConfig retConfig = new TargetConfig();
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.Aim =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.Team =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.RangeType =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.RangeParam = configData[4];
			retConfig.Warning =  TypeFunc.GetIntFromString(configData[5]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
