/*
 * Keeps the DigGoldCrit rows of ConfigDB as DigGoldCritConfig objects keyed by ID, read lazily on
 * the first GetConfig or GetConfigByKey call. CritNum and CritRate are parsed from cells 1 and 2.
 */
using System.Collections.Generic;
using UnityEngine;

public class DigGoldCritConfig
{
	public int ID;
	public int CritNum;
	public int CritRate;
}
public class DigGoldCritTable
{
	Dictionary<int, DigGoldCritConfig> configs;
	public Dictionary<int, DigGoldCritConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DigGoldCritConfig>();
			loadConfigFromDB();
		}
        return configs;
	}
	public DigGoldCritConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DigGoldCritConfig>();
			loadConfigFromDB();
		}
		// A lookup for an absent ID logs an error and returns null, so callers must test for null
		// before reading CritNum or CritRate.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from DigGoldCrit");
			return null;
		}
		return configs[key];
	}

	private void loadConfigFromDB()
	{
        List<List<string>> cacheTable = Singleton <DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "DigGoldCrit");
		int count = cacheTable.Count; 
		for (int i = 0; i < count; i++)
		{
			if (cacheTable[i][0] == string.Empty) return;
            DigGoldCritConfig config = processConfigData(cacheTable[i]);
			configs.Add(config.ID, config);
		}
	}

    private DigGoldCritConfig processConfigData(List<string> configData)
	{
        DigGoldCritConfig config = new DigGoldCritConfig();
		try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.CritNum = TypeFunc.GetIntFromString(configData[1]);
			config.CritRate = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (System.Exception e)
		{
			// A row with fewer than three cells throws inside the try and is logged here. It still
			// yields a config whose missing integers stay 0.
			Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}

}
