/*
 * Loads the Hit table into HitConfig records keyed by integer ID. Columns 1 and 2 are stored as
 * raw strings in Hit and Hurt. Either getter triggers a single load when configs is null, and
 * lookups by a missing key log an error and return null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class HitConfig
{
	public int ID;
	public string Hit;
	public string Hurt;
}

public class HitTable
{
 
	private Dictionary<int, HitConfig> configs;


	public Dictionary<int, HitConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HitConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public HitConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HitConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from Hit");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Hit");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// The first blank ID cell ends the loop, so later rows are never read.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			HitConfig config = processConfigData(ConfigInfo[i]);
			configs.Add(config.ID, config);
		}
	}

	HitConfig processConfigData(List<string> configData)
	{
		HitConfig 		tmpHitInfo = new HitConfig();
		try
		{
			tmpHitInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpHitInfo.Hit = configData[1];
			tmpHitInfo.Hurt = configData[2];
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpHitInfo;
	}
}
