/*
 * Loads the StoryEffect table once, on first access, into a dictionary from ID to a record holding
 * the ID and two text cells, and looks records up by ID. Both getters share the same lazy-load
 * step, so whichever is called first does the database read.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One StoryEffect row: the ID parsed from the first cell, with Name and EffectName taken as-is
/// from cells 1 and 2.
/// </summary>
public class StoryEffectConfig
{
	public int ID;
	public string Name;
	public string EffectName;
	public StoryEffectConfig() {}
};

public class StoryEffectTable
{
	private Dictionary<int, StoryEffectConfig> configs = null;

	public StoryEffectTable() {}

	public Dictionary<int, StoryEffectConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, StoryEffectConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public StoryEffectConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, StoryEffectConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from StoryEffect");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "StoryEffect");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            StoryEffectConfig configData = processConfigData(results[i]);
            // A second row with the same ID makes Add throw, and nothing in this class catches it.
            configs.Add(configData.ID, configData);
        }
    }

    private StoryEffectConfig processConfigData(List<string> configData)
	{
        StoryEffectConfig retConfig = new StoryEffectConfig();
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.Name = configData[1];
			retConfig.EffectName = configData[2];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
