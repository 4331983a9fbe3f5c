/*
 * Holds the rows of the config table named "tower", read once on first access and indexed by ID.
 * Loading and lookup follow the same steps as the other tables: create the dictionary, fill it via
 * loadConfigFromDB and processConfigData, then answer from memory. Eight of the eleven cells are
 * kept as text and only ID, TowerPhase and LevelRewardID are parsed to ints.
 */
using System;
using System.Collections.Generic;

public class TowerConfig
{
	public int ID;
	public string TowerName;
	public int TowerPhase;
	/// <summary>
	/// Kept as unparsed text, even though the neighbouring TowerPhase is parsed as an int.
	/// </summary>
	public string TowerSubLevel;
	public string TowerPhaseDesc;
	public string TowerBackgroundPath;
	public string TowerBackgroundName;
	public string TowerText;
	public int LevelRewardID;
	public string LevelIconAtlas;
	public string LevelIconName;
	public TowerConfig() {}
};

public class TowerTable
{
	private Dictionary<int, TowerConfig> configs = null;

	public TowerTable() {}

	public Dictionary<int, TowerConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TowerConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public TowerConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TowerConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from tower");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        // The table name here is lowercase, and the error message in GetConfigByKey uses the same
        // spelling.
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "tower");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // A row with an empty first cell ends the load.
            if (results[i][0] == string.Empty)
                break;

            TowerConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private TowerConfig processConfigData(List<string> configData)
	{
        TowerConfig retConfig = new TowerConfig();
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.TowerName = configData[1];
			retConfig.TowerPhase =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.TowerSubLevel = configData[3];
			retConfig.TowerPhaseDesc = configData[4];
			retConfig.TowerBackgroundPath = configData[5];
			retConfig.TowerBackgroundName = configData[6];
			retConfig.TowerText = configData[7];
			retConfig.LevelRewardID =  TypeFunc.GetIntFromString(configData[8]);
			retConfig.LevelIconAtlas = configData[9];
			retConfig.LevelIconName = configData[10];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
