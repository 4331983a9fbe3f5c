/*
 * Loads the HeroReword table as HeroRewordConfig records keyed by ID. On the first call to either
 * getter the dictionary is created and filled row by row. processConfigData reads fourteen integer
 * columns, so column order in the table must match field order here: ID at 0 through GiftItemID6
 * at 13. Missing keys yield null plus a logged error.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// One HeroReword row; the position of each field matches its column index in processConfigData.
/// </summary>
public class HeroRewordConfig
{
	public int ID;
	public int HeroType;
	public int ActorHeroID;
	public int AdvancedNewID;
	public int HeroQuality;
	public int AdvancedLevel;
	public int ConsumeItemID;
	public int ConsumeItemNum;
	public int GiftItemID1;
	public int GiftItemID2;
	public int GiftItemID3;
	public int GiftItemID4;
	public int GiftItemID5;
	public int GiftItemID6;
}

public class HeroRewordTable
{
 
	private Dictionary<int, HeroRewordConfig> configs;


	public Dictionary<int, HeroRewordConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroRewordConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// Starts the load if needed, then returns the record for the key, or null with a logged error
	/// when absent.
	/// </summary>
	public HeroRewordConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroRewordConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from HeroReword");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HeroReword");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// The first row with an empty ID cell ends loading; rows after it are not added.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			HeroRewordConfig config = processConfigData(ConfigInfo[i]);
			// A repeated ID makes Add throw, which is not caught in this loop.
			configs.Add(config.ID, config);
		}
	}

	HeroRewordConfig processConfigData(List<string> configData)
	{
		HeroRewordConfig 		tmpHeroRewordInfo = new HeroRewordConfig();
		try
		{
			tmpHeroRewordInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpHeroRewordInfo.HeroType = TypeFunc.GetIntFromString (configData[1]);
			tmpHeroRewordInfo.ActorHeroID = TypeFunc.GetIntFromString (configData[2]);
			tmpHeroRewordInfo.AdvancedNewID = TypeFunc.GetIntFromString (configData[3]);
			tmpHeroRewordInfo.HeroQuality = TypeFunc.GetIntFromString (configData[4]);
			tmpHeroRewordInfo.AdvancedLevel = TypeFunc.GetIntFromString (configData[5]);
			tmpHeroRewordInfo.ConsumeItemID = TypeFunc.GetIntFromString (configData[6]);
			tmpHeroRewordInfo.ConsumeItemNum = TypeFunc.GetIntFromString (configData[7]);
			tmpHeroRewordInfo.GiftItemID1 = TypeFunc.GetIntFromString (configData[8]);
			tmpHeroRewordInfo.GiftItemID2 = TypeFunc.GetIntFromString (configData[9]);
			tmpHeroRewordInfo.GiftItemID3 = TypeFunc.GetIntFromString (configData[10]);
			tmpHeroRewordInfo.GiftItemID4 = TypeFunc.GetIntFromString (configData[11]);
			tmpHeroRewordInfo.GiftItemID5 = TypeFunc.GetIntFromString (configData[12]);
			tmpHeroRewordInfo.GiftItemID6 = TypeFunc.GetIntFromString (configData[13]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpHeroRewordInfo;
	}
}
