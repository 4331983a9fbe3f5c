/*
 * Caches the DailyQuest rows of ConfigDB as DailyQuestConfig objects keyed by ID. The dictionary
 * is filled the first time GetConfig or GetConfigByKey runs, and the same dictionary is returned
 * afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyQuestConfig
{
	public int ID;
    public int QuestType;
	public string QuestName;
}
public class DailyQuestTable
{
	Dictionary<int, DailyQuestConfig> configs;
	public Dictionary<int, DailyQuestConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DailyQuestConfig>();
			loadConfigFromDB();
		}
        return configs;
	}
	public DailyQuestConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DailyQuestConfig>();
			loadConfigFromDB();
		}
		// A missing key is logged through DebugEx and answered with null instead of an exception.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from DailyQuest");
			return null;
		}
		return configs[key];
	}

	private void loadConfigFromDB()
	{
        List<List<string>> cacheTable = Singleton <DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "DailyQuest");
		int count = cacheTable.Count; 
		for (int i = 0; i < count; i++)
		{
			if (cacheTable[i][0] == string.Empty) return;
            DailyQuestConfig config = processConfigData(cacheTable[i]);
			configs.Add(config.ID, config);
		}
	}

    private DailyQuestConfig processConfigData(List<string> configData)
	{
        DailyQuestConfig config = new DailyQuestConfig();
		try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.QuestType = TypeFunc.GetIntFromString(configData[1]);
			config.QuestName = configData[2];
		}
		catch (System.Exception e)
		{
			// A short row, such as one with only two cells, makes configData[2] throw. The error
			// is logged and the config is still returned with QuestName null, so loadConfigFromDB
			// adds it to the dictionary.
			Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}

}
