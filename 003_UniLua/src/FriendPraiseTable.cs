/*
 * Loads the FriendPraise table from the config database into a dictionary keyed by each row's
 * integer ID, and serves it whole or by key. Both public getters share the null check on configs,
 * so whichever is called first creates the dictionary and runs the single load. loadConfigFromDB
 * turns each row into a record through processConfigData.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class FriendPraiseTable
{
 
	private Dictionary<int, FriendPraiseConfig> configs;


	public Dictionary<int, FriendPraiseConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, FriendPraiseConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public FriendPraiseConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, FriendPraiseConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from FriendPraise");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "FriendPraise");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// Loading stops at the first row whose first cell is empty, so any rows after it are
			// never read.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			FriendPraiseConfig config = processConfigData(ConfigInfo[i]);
			configs.Add(config.ID, config);
		}
	}

	FriendPraiseConfig processConfigData(List<string> configData)
	{
		FriendPraiseConfig 		tmpFriendPraiseInfo = new FriendPraiseConfig();
		// A row too short for an index is logged here, and the record comes back with its later
		// fields left at their defaults.
		try
		{
			tmpFriendPraiseInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpFriendPraiseInfo.NeedNum = TypeFunc.GetIntFromString (configData[1]);
			tmpFriendPraiseInfo.NeedVIp = configData[2];
			tmpFriendPraiseInfo.Itemdrop = configData[3];
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpFriendPraiseInfo;
	}
}
