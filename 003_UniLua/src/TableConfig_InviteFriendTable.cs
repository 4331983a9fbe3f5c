/*
 * Loads the InviteFriend table into InviteFriendConfig records keyed by ID. The first call to
 * either getter creates the dictionary and fills it from the config database. processConfigData
 * reads thirteen columns in field order: ID, the reward description kept as text, condition type
 * and number, player count, and four item ID and count pairs. If reading a row fails, the error is
 * logged and the record is still added with its unread fields at their defaults.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// One InviteFriend row; each reward item ID is followed by its count, matching the column pairs
/// 5–6 through 11–12.
/// </summary>
public class InviteFriendConfig
{
	public int ID;
	public string RewardDesc;
	public int ConditionType;
	public int ConditionNum;
	public int PlayerNum;
	public int RewardItemID1;
	public int RewardItemNum1;
	public int RewardItemID2;
	public int RewardItemNum2;
	public int RewardItemID3;
	public int RewardItemNum3;
	public int RewardItemID4;
	public int RewardItemNum4;
}

public class InviteFriendTable
{
 
	private Dictionary<int, InviteFriendConfig> configs;


	public Dictionary<int, InviteFriendConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, InviteFriendConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// Loads if needed, then returns the record for the key, or null after logging when it is
	/// missing.
	/// </summary>
	public InviteFriendConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, InviteFriendConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from InviteFriend");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "InviteFriend");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// The first row with an empty ID cell ends the load; later rows are ignored.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			InviteFriendConfig config = processConfigData(ConfigInfo[i]);
			// A duplicate ID makes Add throw, and that exception leaves the getter uncaught.
			configs.Add(config.ID, config);
		}
	}

	InviteFriendConfig processConfigData(List<string> configData)
	{
		InviteFriendConfig 		tmpInviteFriendInfo = new InviteFriendConfig();
		try
		{
			tmpInviteFriendInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpInviteFriendInfo.RewardDesc = configData[1];
			tmpInviteFriendInfo.ConditionType = TypeFunc.GetIntFromString (configData[2]);
			tmpInviteFriendInfo.ConditionNum = TypeFunc.GetIntFromString (configData[3]);
			tmpInviteFriendInfo.PlayerNum = TypeFunc.GetIntFromString (configData[4]);
			// Reward columns come in pairs of ID then count, so a shifted column mismatches every
			// pair after it.
			tmpInviteFriendInfo.RewardItemID1 = TypeFunc.GetIntFromString (configData[5]);
			tmpInviteFriendInfo.RewardItemNum1 = TypeFunc.GetIntFromString (configData[6]);
			tmpInviteFriendInfo.RewardItemID2 = TypeFunc.GetIntFromString (configData[7]);
			tmpInviteFriendInfo.RewardItemNum2 = TypeFunc.GetIntFromString (configData[8]);
			tmpInviteFriendInfo.RewardItemID3 = TypeFunc.GetIntFromString (configData[9]);
			tmpInviteFriendInfo.RewardItemNum3 = TypeFunc.GetIntFromString (configData[10]);
			tmpInviteFriendInfo.RewardItemID4 = TypeFunc.GetIntFromString (configData[11]);
			tmpInviteFriendInfo.RewardItemNum4 = TypeFunc.GetIntFromString (configData[12]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpInviteFriendInfo;
	}
}
