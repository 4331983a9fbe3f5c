using System;
using System.Collections.Generic;

/// <summary>
/// The effects a skill loads before combat.
/// </summary>
public class SkillPreLoadConfig
{
	public int ID;
	public int BindEffect1;
	public int BindEffect2;
	public int BindEffect3;
	public int FlyEffect1;
}

/// <summary>
/// Lazily loaded cache of the SkillPreLoad table, keyed by ID.
/// </summary>
public class SkillPreLoadTable
{
	private Dictionary<int, SkillPreLoadConfig> configs = null;

	public Dictionary<int, SkillPreLoadConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SkillPreLoadConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "SkillPreLoad");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			SkillPreLoadConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private SkillPreLoadConfig processConfigData(List<string> configData)
	{
		SkillPreLoadConfig retConfig = new SkillPreLoadConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.BindEffect1 = TypeFunc.GetIntFromString(configData[1]);
			retConfig.BindEffect2 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.BindEffect3 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.FlyEffect1 = TypeFunc.GetIntFromString(configData[4]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
