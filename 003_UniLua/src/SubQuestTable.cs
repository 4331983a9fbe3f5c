/*
 * Maps each SubQuest ID to its FirstQuestID, loaded from the config database on first use and
 * cached for the object's lifetime. GetConfig returns the cached dictionary itself, so changes a
 * caller makes to it are seen by later GetConfigByKey calls.
 */
using System;
using System.Collections.Generic;

public class SubQuestConfig
{
	public int ID;
	public int FirstQuestID;
	public SubQuestConfig() {}
};

public class SubQuestTable
{
	/// <summary>
	/// Filled once, by loadConfigFromDB, right after the first getter call creates it.
	/// </summary>
	private Dictionary<int, SubQuestConfig> configs = null;

	public SubQuestTable() {}

	public Dictionary<int, SubQuestConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SubQuestConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public SubQuestConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SubQuestConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from SubQuest");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SubQuest");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            SubQuestConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private SubQuestConfig processConfigData(List<string> configData)
	{
        SubQuestConfig retConfig = new SubQuestConfig();
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			// If the row has only an ID cell, this index throws, the catch logs it, and
			// FirstQuestID stays 0.
			retConfig.FirstQuestID =  TypeFunc.GetIntFromString(configData[1]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
