/*
 * Loads rows of the SuitResolution table on first use and looks them up by resolution value.
 * Unlike the tables keyed by an ID column, the key here is the Resolution field parsed from the
 * first cell; each row also gives four integer rates, ActorXRate, ActorYRate, UIXRate and UIYRate.
 */
using System;
using System.Collections.Generic;

public class SuitResolutionConfig
{
	/// <summary>
	/// Serves as the dictionary key, so two rows with the same resolution value make the load
	/// throw.
	/// </summary>
	public int Resolution;
	public int ActorXRate;
	public int ActorYRate;
	public int UIXRate;
	public int UIYRate;
	public SuitResolutionConfig() {}
};

public class SuitResolutionTable
{
	private Dictionary<int, SuitResolutionConfig> configs = null;

	public SuitResolutionTable() {}

	public Dictionary<int, SuitResolutionConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SuitResolutionConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public SuitResolutionConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SuitResolutionConfig>();

            loadConfigFromDB();
		}

		// Absent resolutions log an error and return null.
		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from SuitResolution");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SuitResolution");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            SuitResolutionConfig configData = processConfigData(results[i]);
            // Keyed by Resolution, which processConfigData fills from cell 0; GetConfigByKey must
            // therefore be given that value.
            configs.Add(configData.Resolution, configData);
        }
    }

    private SuitResolutionConfig processConfigData(List<string> configData)
	{
        SuitResolutionConfig retConfig = new SuitResolutionConfig();
		try
		{
			retConfig.Resolution =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.ActorXRate =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.ActorYRate =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.UIXRate =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.UIYRate =  TypeFunc.GetIntFromString(configData[4]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
