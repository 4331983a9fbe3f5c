/*
 * Loads the UnionLevel table once, on first access, into a dictionary keyed by ID and serves
 * records from it. processConfigData reads thirteen cells in fixed order: ten are parsed as ints
 * and three, LevelDesc, InsetAtlas and InsetName, are stored as text, so a column moved in the
 * table shifts every later field.
 */
using System;
using System.Collections.Generic;

public class UnionLevelConfig
{
	public int ID;
	public int UnionLevelLevel;
	public int UnionLevelExp;
	public int RelateLevelID;
	public int CostGold;
	public int EnterNum;
	public string LevelDesc;
	/// <summary>
	/// The three DropStaffID fields come from cells 7, 8 and 9.
	/// </summary>
	public int DropStaffID1;
	public int DropStaffID2;
	public int DropStaffID3;
	public string InsetAtlas;
	public string InsetName;
	public int BattleTime;
	public UnionLevelConfig() {}
};

public class UnionLevelTable
{
	private Dictionary<int, UnionLevelConfig> configs = null;

	public UnionLevelTable() {}

	public Dictionary<int, UnionLevelConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionLevelConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public UnionLevelConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, UnionLevelConfig>();

            loadConfigFromDB();
		}

		// Missing IDs are logged and return null.
		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from UnionLevel");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionLevel");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            if (results[i][0] == string.Empty)
                break;

            UnionLevelConfig configData = processConfigData(results[i]);
            // Rows are added in table order; a repeated ID makes Add throw and ends the load with
            // the earlier rows kept.
            configs.Add(configData.ID, configData);
        }
    }

    private UnionLevelConfig processConfigData(List<string> configData)
	{
        UnionLevelConfig retConfig = new UnionLevelConfig();
		// Errors are logged and swallowed; with twelve cells only BattleTime stays 0, with eleven
		// InsetName also stays null.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.UnionLevelLevel =  TypeFunc.GetIntFromString(configData[1]);
			retConfig.UnionLevelExp =  TypeFunc.GetIntFromString(configData[2]);
			retConfig.RelateLevelID =  TypeFunc.GetIntFromString(configData[3]);
			retConfig.CostGold =  TypeFunc.GetIntFromString(configData[4]);
			retConfig.EnterNum =  TypeFunc.GetIntFromString(configData[5]);
			retConfig.LevelDesc = configData[6];
			retConfig.DropStaffID1 =  TypeFunc.GetIntFromString(configData[7]);
			retConfig.DropStaffID2 =  TypeFunc.GetIntFromString(configData[8]);
			retConfig.DropStaffID3 =  TypeFunc.GetIntFromString(configData[9]);
			retConfig.InsetAtlas = configData[10];
			retConfig.InsetName = configData[11];
			retConfig.BattleTime =  TypeFunc.GetIntFromString(configData[12]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
