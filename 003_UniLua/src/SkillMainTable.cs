using System;
using System.Collections.Generic;

/// <summary>
/// A skill: type, sub skill, target side, range (a Lua row) and affect string.
/// </summary>
public class SkillMainConfig
{
	public int ID;
	public int SkillType;
	public int SubSkillID;
	public int Target;
	public int Range;
	public string AffectData;
}

/// <summary>
/// Lazily loaded cache of the SkillMain table, keyed by ID.
/// </summary>
public class SkillMainTable
{
	private Dictionary<int, SkillMainConfig> configs = null;

	public Dictionary<int, SkillMainConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SkillMainConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public SkillMainConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SkillMainConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from SkillMain");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SkillMain");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			SkillMainConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private SkillMainConfig processConfigData(List<string> configData)
	{
		SkillMainConfig retConfig = new SkillMainConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.SkillType = TypeFunc.GetIntFromString(configData[1]);
			retConfig.SubSkillID = TypeFunc.GetIntFromString(configData[2]);
			retConfig.Target = TypeFunc.GetIntFromString(configData[3]);
			retConfig.Range = TypeFunc.GetIntFromString(configData[4]);
			retConfig.AffectData = configData[5];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
