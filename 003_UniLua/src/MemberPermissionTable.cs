/*
 * Reads the MemberPermission table from the config database on the first lookup and caches each
 * row as a MemberPermissionConfig keyed by its ID. GetConfigByKey creates the dictionary and then
 * loads it, so later calls reuse the cache. An unknown key logs an error and returns null. Each
 * row is parsed cell by cell into twelve integers.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// What a guild post may do; 1 allows an action.
/// </summary>
public class MemberPermissionConfig
{
	public int ID;
	public int MemberApproval;
	public int MemberExpel;
	public int MemberPromote;
	public int MemberDemotion;
	public int QuitGuild;
	public int TransferPower;
	public int EditNotice;
	public int EditRecruit;
	public int DismissGuild;
	public int UpgradeGuild;
	public int UpgradeEvent;
}

/// <summary>
/// Lazily loaded cache of the MemberPermission table, keyed by ID.
/// </summary>
public class MemberPermissionTable
{
	private Dictionary<int, MemberPermissionConfig> configs = null;

	public MemberPermissionConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			// The dictionary is assigned before the load, because loadConfigFromDB adds into it;
			// once it is non-null, no later call loads again.
			configs = new Dictionary<int, MemberPermissionConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MemberPermission");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MemberPermission");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			// Only cell 0 is tested; rows after the first empty one are never read, even if they
			// are filled.
			if (results[i][0] == string.Empty)
				break;

			MemberPermissionConfig configData = processConfigData(results[i]);
			// Add throws on a duplicate ID, which stops the load partway; configs stays non-null
			// and partly filled, so the load is not retried.
			configs.Add(configData.ID, configData);
		}
	}

	private MemberPermissionConfig processConfigData(List<string> configData)
	{
		MemberPermissionConfig retConfig = new MemberPermissionConfig();
		// A row with fewer than twelve cells throws on indexing; the error is logged and the
		// partly filled config is returned, with its later fields left 0.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.MemberApproval = TypeFunc.GetIntFromString(configData[1]);
			retConfig.MemberExpel = TypeFunc.GetIntFromString(configData[2]);
			retConfig.MemberPromote = TypeFunc.GetIntFromString(configData[3]);
			retConfig.MemberDemotion = TypeFunc.GetIntFromString(configData[4]);
			retConfig.QuitGuild = TypeFunc.GetIntFromString(configData[5]);
			retConfig.TransferPower = TypeFunc.GetIntFromString(configData[6]);
			retConfig.EditNotice = TypeFunc.GetIntFromString(configData[7]);
			retConfig.EditRecruit = TypeFunc.GetIntFromString(configData[8]);
			retConfig.DismissGuild = TypeFunc.GetIntFromString(configData[9]);
			retConfig.UpgradeGuild = TypeFunc.GetIntFromString(configData[10]);
			retConfig.UpgradeEvent = TypeFunc.GetIntFromString(configData[11]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
