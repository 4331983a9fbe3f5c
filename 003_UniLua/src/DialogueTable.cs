/*
 * Loads the Dialogue table of ConfigDB into DialogueConfig objects the first time GetConfig or
 * GetConfigByKey is called; later calls reuse the cached dictionary. Rows are keyed by the
 * DialogueID column rather than an ID field.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogueConfig
{
	public int DialogueID;
	public string born;
	public int Delay;
	public int Interval;
	public string Die;
	public string Skill1;
	public string Skill2;
	public string Skill3;
	public string Skill4;
	public string Skill5;
}
public class DialogueTable
{
	Dictionary<int, DialogueConfig> configs;
	public Dictionary<int, DialogueConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DialogueConfig>();
			loadConfigFromDB();
		}
        return configs;
	}
	public DialogueConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DialogueConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Dialogue");
			return null;
		}
		return configs[key];
	}

	private void loadConfigFromDB()
	{
        List<List<string>> cacheTable = Singleton <DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Dialogue");
		int count = cacheTable.Count; 
		for (int i = 0; i < count; i++)
		{
			// An empty first cell ends the whole load here, so rows placed below a blank row are
			// not loaded.
			if (cacheTable[i][0] == string.Empty) return;
            DialogueConfig config = processConfigData(cacheTable[i]);
			configs.Add(config.DialogueID, config);
		}
	}

    private DialogueConfig processConfigData(List<string> configData)
	{
        DialogueConfig config = new DialogueConfig();
		try
        {
			// Columns are taken by position, 0 to 9. Delay and Interval in cells 2 and 3 are
			// parsed as integers and the rest kept as text, so inserting a column in the source
			// table shifts every later field.
			config.DialogueID = TypeFunc.GetIntFromString(configData[0]);
			config.born = configData[1];
			config.Delay = TypeFunc.GetIntFromString(configData[2]);
			config.Interval = TypeFunc.GetIntFromString(configData[3]);
			config.Die = configData[4];
			config.Skill1 = configData[5];
			config.Skill2 = configData[6];
			config.Skill3 = configData[7];
			config.Skill4 = configData[8];
			config.Skill5 = configData[9];
		}
		catch (System.Exception e)
		{
			Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}

}
