/*
 * Lazily loads the SpecialSkill rows of the config database and serves them by integer key. Either
 * public getter runs the one-time load: it creates the dictionary first, then loadConfigFromDB
 * reads the rows and hands each to processConfigData, which parses eleven cells into integer
 * fields.
 */
using System;
using System.Collections.Generic;

public class SpecialSkillTable
{
	/// <summary>
	/// Null means not yet loaded; once created it is never rebuilt, so later changes to the
	/// database are not seen.
	/// </summary>
	private Dictionary<int, SpecialSkillConfig> configs = null;

	public SpecialSkillTable() {}

	public Dictionary<int, SpecialSkillConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SpecialSkillConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public SpecialSkillConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SpecialSkillConfig>();

            loadConfigFromDB();
		}

		// An absent key is logged and answered with null rather than an exception.
		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from SpecialSkill");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SpecialSkill");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // Rows after the first one with an empty first cell are never read.
            if (results[i][0] == string.Empty)
                break;

            SpecialSkillConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private SpecialSkillConfig processConfigData(List<string> configData)
	{
        SpecialSkillConfig retConfig = new SpecialSkillConfig();
		// If a row has fewer than eleven cells, indexing throws and the catch logs it; fields from
		// the missing cell onward stay zero.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.SkillType =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.SkillParam1 =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.SkillParam2 =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.SkillParam3 =  TypeFunc.GetIntFromString(configData[4]);
			retConfig.SkillParam4 =  TypeFunc.GetIntFromString(configData[5]);
			retConfig.SkillParam5 =  TypeFunc.GetIntFromString(configData[6]);
			retConfig.SkillParam6 =  TypeFunc.GetIntFromString(configData[7]);
			retConfig.SkillParam7 =  TypeFunc.GetIntFromString(configData[8]);
			retConfig.SkillParam8 =  TypeFunc.GetIntFromString(configData[9]);
			retConfig.SkillParam9 =  TypeFunc.GetIntFromString(configData[10]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
