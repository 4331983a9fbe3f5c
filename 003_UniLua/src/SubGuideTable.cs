/*
 * Reads the SubGuide table from the config database the first time either getter is called and
 * keeps the rows in a dictionary keyed by ID. loadConfigFromDB walks the rows until one starts
 * with an empty cell, and processConfigData converts each row's nine cells, keeping NextSubGuide
 * as raw text while the rest become ints.
 */
using System;
using System.Collections.Generic;

public class SubGuideConfig
{
	public int ID;
	public int ActiveUI;
	/// <summary>
	/// Held as the unparsed cell text, unlike the integer fields around it.
	/// </summary>
	public string NextSubGuide;
	public int EndControlType;
	public int EndEventID;
	public int DialogueID;
	public int MessageBoxID;
	public int ClickGuideID;
	public int SkipBox;
	public SubGuideConfig() {}
};

public class SubGuideTable
{
	private Dictionary<int, SubGuideConfig> configs = null;

	public SubGuideTable() {}

	public Dictionary<int, SubGuideConfig> GetConfig()
	{
		if(configs == null)
		{
			// Created before the load so loadConfigFromDB has a target; the null check in both
			// getters then keeps the load from running twice.
			configs = new Dictionary<int, SubGuideConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public SubGuideConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SubGuideConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from SubGuide");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SubGuide");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            SubGuideConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private SubGuideConfig processConfigData(List<string> configData)
	{
        SubGuideConfig retConfig = new SubGuideConfig();
		// A parse or index failure is only logged and the object is still returned, e.g. a row of
		// five cells leaves DialogueID, MessageBoxID, ClickGuideID and SkipBox at 0.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.ActiveUI =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.NextSubGuide = configData[2];
			retConfig.EndControlType =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.EndEventID =  TypeFunc.GetIntFromString(configData[4]);
			retConfig.DialogueID =  TypeFunc.GetIntFromString(configData[5]);
			retConfig.MessageBoxID =  TypeFunc.GetIntFromString(configData[6]);
			retConfig.ClickGuideID =  TypeFunc.GetIntFromString(configData[7]);
			retConfig.SkipBox =  TypeFunc.GetIntFromString(configData[8]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
