/*
 * Caches the TalentSkill config table, read on first demand, as a dictionary from ID to
 * TalentSkillConfig and returns single entries or the whole map. processConfigData reads sixteen
 * cells per row in a fixed column order, keeping cells 1 to 4 and 15 as strings and parsing the
 * rest as ints, so the table's column order must match the field assignments.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One row of the table; string fields hold cell text unchanged, int fields hold parsed values.
/// </summary>
public class TalentSkillConfig
{
	public int ID;
	public string TalentIconAtlas;
	public string TalentIconName;
	public string Name;
	public string Des;
	public int InitAtrri;
	public int Number;
	public int Growing;
	public int Depletion;
	public int DepGrow1;
	public int DepGrow2;
	public int DepGrow3;
	public int Skill;
	public int OpenLevel;
	public int AdvancedNewID;
	public string AdvancedTxt;
	public TalentSkillConfig() {}
};

public class TalentSkillTable
{
	private Dictionary<int, TalentSkillConfig> configs = null;

	public TalentSkillTable() {}

	public Dictionary<int, TalentSkillConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TalentSkillConfig>();

		    loadConfigFromDB();
		}
		return configs;
	}

	public TalentSkillConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, TalentSkillConfig>();

            loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
            DebugEx.Error("Can't find value for given key " + key.ToString() + " from TalentSkill");
			
			return null;
		}

        return configs[key];
	}

    private void loadConfigFromDB()
    {
        List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "TalentSkill");

        int count = results.Count;
        for (int i = 0; i < count; ++i)
        {
            // An empty first cell ends the read, so a blank row in the middle hides every row
            // below it.
            if (results[i][0] == string.Empty)
                break;

            TalentSkillConfig configData = processConfigData(results[i]);
            configs.Add(configData.ID, configData);
        }
    }

    private TalentSkillConfig processConfigData(List<string> configData)
	{
        TalentSkillConfig retConfig = new TalentSkillConfig();
		// Any exception, such as a row shorter than sixteen cells, is logged and the partial
		// record is returned; with twelve cells, for example, Skill, OpenLevel and AdvancedNewID
		// stay 0 and AdvancedTxt stays null.
		try
		{
			retConfig.ID =  TypeFunc.GetIntFromString(configData[0]);
			retConfig.TalentIconAtlas = configData[1];
			retConfig.TalentIconName = configData[2];
			retConfig.Name = configData[3];
			retConfig.Des = configData[4];
			retConfig.InitAtrri =  TypeFunc.GetIntFromString(configData[5]);
			retConfig.Number =  TypeFunc.GetIntFromString(configData[6]);
			retConfig.Growing =  TypeFunc.GetIntFromString(configData[7]);
			retConfig.Depletion =  TypeFunc.GetIntFromString(configData[8]);
			retConfig.DepGrow1 =  TypeFunc.GetIntFromString(configData[9]);
			retConfig.DepGrow2 =  TypeFunc.GetIntFromString(configData[10]);
			retConfig.DepGrow3 =  TypeFunc.GetIntFromString(configData[11]);
			retConfig.Skill =  TypeFunc.GetIntFromString(configData[12]);
			retConfig.OpenLevel =  TypeFunc.GetIntFromString(configData[13]);
			retConfig.AdvancedNewID =  TypeFunc.GetIntFromString(configData[14]);
			retConfig.AdvancedTxt = configData[15];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
	
		return retConfig;
	}
}
