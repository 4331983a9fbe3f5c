/*
 * Loads the Trigger config table into a dictionary of six-int records keyed by ID on first use and
 * looks records up from it. GetConfig and GetConfigByKey both begin with the same null check that
 * starts the single load.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// All six fields are parsed from consecutive cells 0 to 5 in declaration order.
/// </summary>
public class TriggerConfig
{
	public int ID;
	public int Type;
	public int ConditionType;
	public int Condition;
	public int CastDelay;
	public int CD;
	public TriggerConfig() {}
};

public class TriggerTable
{
	private Dictionary<int, TriggerConfig> configs = null;

	public TriggerTable() {}

	public Dictionary<int, TriggerConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TriggerConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public TriggerConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TriggerConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from Trigger");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Trigger");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            TriggerConfig configData = processConfigData(results[i]);
            // An ID repeated in the table makes Add throw; neither loadConfigFromDB nor the
            // getters catch it.
            configs.Add(configData.ID, configData);
        }
    }

    private TriggerConfig processConfigData(List<string> configData)
	{
        TriggerConfig retConfig = new TriggerConfig();
		// On any exception the row is still added, so a malformed row can appear with CD and other
		// later fields at 0.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.Type =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.ConditionType =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.Condition =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.CastDelay =  TypeFunc.GetIntFromString(configData[4]);
			retConfig.CD =  TypeFunc.GetIntFromString(configData[5]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
