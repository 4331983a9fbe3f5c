using System;
using System.Collections.Generic;

/// <summary>
/// A bound skill effect's name.
/// </summary>
public class SkillBindEffectConfig
{
	public int ID;
	public string EffectName;
}

/// <summary>
/// Lazily loaded cache of the SkillBindEffect table, keyed by ID.
/// </summary>
public class SkillBindEffectTable
{
	private Dictionary<int, SkillBindEffectConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public SkillBindEffectConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SkillBindEffectConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from SkillBindEffect");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SkillBindEffect");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			SkillBindEffectConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private SkillBindEffectConfig processConfigData(List<string> configData)
	{
		SkillBindEffectConfig retConfig = new SkillBindEffectConfig();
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
