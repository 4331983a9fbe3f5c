/*
 * Caches the ActiveSkill table from the config database on the first lookup, one ActiveSkillConfig
 * per row, filled by column position and keyed by its ID. An absent key logs an error and returns
 * null.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// An active skill's cooldown, effect names, icon and description.
/// </summary>
public class ActiveSkillConfig
{
	public int ID;
	public int Cool;
	public string StartEffect;
	public string HitEffect;
	public string FlyEffect;
	public string IconAtlas;
	public string IconName;
	public string Describe;
}

/// <summary>
/// Lazily loaded cache of the ActiveSkill table, keyed by ID.
/// </summary>
public class ActiveSkillTable
{
	private Dictionary<int, ActiveSkillConfig> configs = null;

	public ActiveSkillConfig GetConfigByKey(int key)
	{
		// The load runs once, and an empty table still leaves a non-null dictionary, so the table
		// is not read again.
		if (configs == null)
		{
			configs = new Dictionary<int, ActiveSkillConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ActiveSkill");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActiveSkill");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActiveSkillConfig configData = processConfigData(results[i]);
			// A repeated ID makes Add throw out of the lookup. Because configs is already set,
			// later lookups see only the rows before it.
			configs.Add(configData.ID, configData);
		}
	}

	private ActiveSkillConfig processConfigData(List<string> configData)
	{
		ActiveSkillConfig retConfig = new ActiveSkillConfig();
		// A row with fewer than eight cells throws at the first missing index. The error is logged
		// and the partly filled config is still cached.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.Cool = TypeFunc.GetIntFromString(configData[1]);
			retConfig.StartEffect = configData[2];
			retConfig.HitEffect = configData[3];
			retConfig.FlyEffect = configData[4];
			retConfig.IconAtlas = configData[5];
			retConfig.IconName = configData[6];
			retConfig.Describe = configData[7];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
