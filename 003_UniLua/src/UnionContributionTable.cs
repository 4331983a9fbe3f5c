/*
 * Caches the UnionContribution table as a dictionary from ID to a record of Type, Contribution and
 * Peak, loading it from the config database the first time GetConfig or GetConfigByKey is called.
 */
using System;
using System.Collections.Generic;

public class UnionContributionConfig
{
	public int ID;
	public int Type;
	public int Contribution;
	public int Peak;
	public UnionContributionConfig() {}
};

public class UnionContributionTable
{
	/// <summary>
	/// Null until the first getter call; after that the same instance is returned and never
	/// refreshed.
	/// </summary>
	private Dictionary<int, UnionContributionConfig> configs = null;

	public UnionContributionTable() {}

	public Dictionary<int, UnionContributionConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionContributionConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public UnionContributionConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionContributionConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from UnionContribution");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionContribution");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // The scan ends at the first row with an empty first cell; rows below it are skipped.
            if (results[i][0] == string.Empty)
                break;

            UnionContributionConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private UnionContributionConfig processConfigData(List<string> configData)
	{
        UnionContributionConfig retConfig = new UnionContributionConfig();
		// Failures while indexing or parsing are logged, not rethrown, so the row is still stored;
		// a three-cell row, for example, gets Peak 0.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.Type =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.Contribution =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.Peak =  TypeFunc.GetIntFromString(configData[3]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
