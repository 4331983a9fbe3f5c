/*
 * Maps each TriggerMore ID to its TriggerType and TriggerID, both kept as text, loading the table
 * from the config database the first time either getter runs. The dictionary is created before the
 * load, so a load that throws partway leaves it non-null and partly filled, and it is not loaded
 * again.
 */
using System;
using System.Collections.Generic;

public class TriggerMoreConfig
{
	public int ID;
	/// <summary>
	/// Text, not parsed; a row missing this or the next cell is still returned with its ID set.
	/// </summary>
	public string TriggerType;
	public string TriggerID;
	public TriggerMoreConfig() {}
};

public class TriggerMoreTable
{
	private Dictionary<int, TriggerMoreConfig> configs = null;

	public TriggerMoreTable() {}

	public Dictionary<int, TriggerMoreConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TriggerMoreConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public TriggerMoreConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TriggerMoreConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from TriggerMore");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "TriggerMore");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // Rows below a blank first cell are not read.
            if (results[i][0] == string.Empty)
                break;

            TriggerMoreConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private TriggerMoreConfig processConfigData(List<string> configData)
	{
        TriggerMoreConfig retConfig = new TriggerMoreConfig();
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.TriggerType = configData[1];
			retConfig.TriggerID = configData[2];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
