using System;
using System.Collections.Generic;

/// <summary>
/// A flying skill effect's name.
/// </summary>
public class SkillFlyEffectConfig
{
	public int ID;
	public string EffectName;
}

/// <summary>
/// Lazily loaded cache of the SkillFlyEffect table, keyed by ID.
/// </summary>
public class SkillFlyEffectTable
{
	private Dictionary<int, SkillFlyEffectConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public SkillFlyEffectConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SkillFlyEffectConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from SkillFlyEffect");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SkillFlyEffect");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			SkillFlyEffectConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private SkillFlyEffectConfig processConfigData(List<string> configData)
	{
		SkillFlyEffectConfig retConfig = new SkillFlyEffectConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.EffectName = configData[1];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
