/*
 * Builds a dictionary of HeroShopConfig records from the HeroShop table in the config database,
 * keyed by ID, the first time either getter is called. processConfigData reads twenty-five columns
 * in field order: most are converted to integers, while columns 7 and 9 are kept as raw strings
 * for HeroDesc and UnlockDesc. A row that fails partway still yields a record, and any unread
 * fields keep their defaults. GetConfig exposes the cached dictionary directly.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// One HeroShop row; field order follows column indices 0 to 24 used when loading.
/// </summary>
public class HeroShopConfig
{
	public int ID;
	public int HeroType;
	public int ActorHeroID;
	public int AdvancedNewID;
	public int HeroQuality;
	public int AdvancedLevel;
	public int AdvancedLevelMax;
	public string HeroDesc;
	public int GameEventID;
	public string UnlockDesc;
	public int ConsumeItemID;
	public int ConsumeItemNum;
	public int Discount;
	public int DiscountNum;
	public int TimeLimit;
	public int GiftItemID1;
	public int GiftItemID2;
	public int GiftItemID3;
	public int GiftItemID4;
	public int GiftItemID5;
	public int GiftItemID6;
	public int HeroHp;
	public int HeroAtt;
	public int HeroDef;
	public int HeroQualifications;
}

public class HeroShopTable
{
 
	private Dictionary<int, HeroShopConfig> configs;


	public Dictionary<int, HeroShopConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroShopConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// A missing key logs an error and returns null; the load runs first if configs is still null.
	/// </summary>
	public HeroShopConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroShopConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from HeroShop");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HeroShop");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// An empty first cell ends the load at this row rather than skipping it.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			HeroShopConfig config = processConfigData(ConfigInfo[i]);
			// The key comes from the parsed ID, so two rows with the same ID make Add throw.
			configs.Add(config.ID, config);
		}
	}

	HeroShopConfig processConfigData(List<string> configData)
	{
		HeroShopConfig 		tmpHeroShopInfo = new HeroShopConfig();
		try
		{
			tmpHeroShopInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpHeroShopInfo.HeroType = TypeFunc.GetIntFromString (configData[1]);
			tmpHeroShopInfo.ActorHeroID = TypeFunc.GetIntFromString (configData[2]);
			tmpHeroShopInfo.AdvancedNewID = TypeFunc.GetIntFromString (configData[3]);
			tmpHeroShopInfo.HeroQuality = TypeFunc.GetIntFromString (configData[4]);
			tmpHeroShopInfo.AdvancedLevel = TypeFunc.GetIntFromString (configData[5]);
			tmpHeroShopInfo.AdvancedLevelMax = TypeFunc.GetIntFromString (configData[6]);
			// HeroDesc and UnlockDesc are kept as the raw cell text, with no conversion.
			tmpHeroShopInfo.HeroDesc = configData[7];
			tmpHeroShopInfo.GameEventID = TypeFunc.GetIntFromString (configData[8]);
			tmpHeroShopInfo.UnlockDesc = configData[9];
			tmpHeroShopInfo.ConsumeItemID = TypeFunc.GetIntFromString (configData[10]);
			tmpHeroShopInfo.ConsumeItemNum = TypeFunc.GetIntFromString (configData[11]);
			tmpHeroShopInfo.Discount = TypeFunc.GetIntFromString (configData[12]);
			tmpHeroShopInfo.DiscountNum = TypeFunc.GetIntFromString (configData[13]);
			tmpHeroShopInfo.TimeLimit = TypeFunc.GetIntFromString (configData[14]);
			// For example, a row of sixteen cells is read through GiftItemID1 at index 15; index
			// 16 throws, and the remaining gift, stat and qualification fields stay 0.
			tmpHeroShopInfo.GiftItemID1 = TypeFunc.GetIntFromString (configData[15]);
			tmpHeroShopInfo.GiftItemID2 = TypeFunc.GetIntFromString (configData[16]);
			tmpHeroShopInfo.GiftItemID3 = TypeFunc.GetIntFromString (configData[17]);
			tmpHeroShopInfo.GiftItemID4 = TypeFunc.GetIntFromString (configData[18]);
			tmpHeroShopInfo.GiftItemID5 = TypeFunc.GetIntFromString (configData[19]);
			tmpHeroShopInfo.GiftItemID6 = TypeFunc.GetIntFromString (configData[20]);
			tmpHeroShopInfo.HeroHp = TypeFunc.GetIntFromString (configData[21]);
			tmpHeroShopInfo.HeroAtt = TypeFunc.GetIntFromString (configData[22]);
			tmpHeroShopInfo.HeroDef = TypeFunc.GetIntFromString (configData[23]);
			tmpHeroShopInfo.HeroQualifications = TypeFunc.GetIntFromString (configData[24]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpHeroShopInfo;
	}
}
