/*
 * Caches the Gem table as GemConfig records keyed by ID, read from the config database the first
 * time either getter runs. The loader walks the rows in order, and processConfigData maps columns
 * 0 to 6 onto the seven fields in declaration order. GetConfig hands out the cached dictionary
 * itself, not a copy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class GemConfig
{
	public int ID;
	public int GemID1;
	public int GemID2;
	public int GemID3;
	public int CombineOutID;
	public int CombineRate;
	public int CombineGold;
}

public class GemTable
{
 
	private Dictionary<int, GemConfig> configs;


	public Dictionary<int, GemConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GemConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public GemConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GemConfig>();
			loadConfigFromDB();
		}

		// ContainsKey and the indexer make two lookups; a missing key gives null after logging.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from Gem");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Gem");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			if (ConfigInfo[i][0] == string.Empty)
				return;
			GemConfig config = processConfigData(ConfigInfo[i]);
			// Dictionary.Add throws on a repeated ID, and that exception is not caught here, so it
			// leaves the getter with only the rows read so far.
			configs.Add(config.ID, config);
		}
	}

	GemConfig processConfigData(List<string> configData)
	{
		GemConfig 		tmpGemInfo = new GemConfig();
		try
		{
			tmpGemInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpGemInfo.GemID1 = TypeFunc.GetIntFromString (configData[1]);
			tmpGemInfo.GemID2 = TypeFunc.GetIntFromString (configData[2]);
			tmpGemInfo.GemID3 = TypeFunc.GetIntFromString (configData[3]);
			tmpGemInfo.CombineOutID = TypeFunc.GetIntFromString (configData[4]);
			tmpGemInfo.CombineRate = TypeFunc.GetIntFromString (configData[5]);
			tmpGemInfo.CombineGold = TypeFunc.GetIntFromString (configData[6]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpGemInfo;
	}
}
