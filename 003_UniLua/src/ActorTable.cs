/*
 * Reads the Actor table from the config database on first use and caches its rows in a dictionary
 * keyed by ID. GetConfig and GetConfigByKey each create the dictionary and fill it through
 * loadConfigFromDB while it is still null. processConfigData turns a row's twelve cells into an
 * ActorConfig, taking cell 1 as text and the others as ints.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A profession: equipment, level cap, class changes and exchange item.
/// </summary>
public class ActorConfig
{
	public int ID;
	public string ProfessionName;
	public int EquipType;
	public int WeaponEquip1;
	public int WeaponEquip2;
	public int FashionType;
	public int MaxLevel;
	public int ClassChange1;
	public int ClassChangeItem1;
	public int ClassChange2;
	public int ClassChangeItem2;
	public int ExchangeItemID;
}

/// <summary>
/// Lazily loaded cache of the Actor table, keyed by ID.
/// </summary>
public class ActorTable
{
	/// <summary>
	/// Null until either getter first runs; it is set before loading, so the table is read at most
	/// once per object.
	/// </summary>
	private Dictionary<int, ActorConfig> configs = null;

	public Dictionary<int, ActorConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorConfig>();
			loadConfigFromDB();
		}
		// Returns the cache itself, not a copy, so changes the caller makes are seen by
		// GetConfigByKey.
		return configs;
	}

	public ActorConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Actor");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Actor");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorConfig configData = processConfigData(results[i]);
			// A repeated ID makes Add throw ArgumentException, which ends the load and keeps the
			// rows added before it.
			configs.Add(configData.ID, configData);
		}
	}

	private ActorConfig processConfigData(List<string> configData)
	{
		ActorConfig retConfig = new ActorConfig();
		// A row shorter than twelve cells throws at the first missing index; the catch logs it,
		// and that field and the later ones keep their defaults (0, or null for ProfessionName).
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.ProfessionName = configData[1];
			retConfig.EquipType = TypeFunc.GetIntFromString(configData[2]);
			retConfig.WeaponEquip1 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.WeaponEquip2 = TypeFunc.GetIntFromString(configData[4]);
			retConfig.FashionType = TypeFunc.GetIntFromString(configData[5]);
			retConfig.MaxLevel = TypeFunc.GetIntFromString(configData[6]);
			retConfig.ClassChange1 = TypeFunc.GetIntFromString(configData[7]);
			retConfig.ClassChangeItem1 = TypeFunc.GetIntFromString(configData[8]);
			retConfig.ClassChange2 = TypeFunc.GetIntFromString(configData[9]);
			retConfig.ClassChangeItem2 = TypeFunc.GetIntFromString(configData[10]);
			retConfig.ExchangeItemID = TypeFunc.GetIntFromString(configData[11]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
