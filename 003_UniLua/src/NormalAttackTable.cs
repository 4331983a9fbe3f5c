using System;
using System.Collections.Generic;

/// <summary>
/// A normal attack's effect names.
/// </summary>
public class NormalAttackConfig
{
	public int ID;
	public string StartEffect;
	public string HitEffect;
	public string FlyEffect;
}

/// <summary>
/// Lazily loaded cache of the NormalAttack table, keyed by ID.
/// </summary>
public class NormalAttackTable
{
	private Dictionary<int, NormalAttackConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public NormalAttackConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, NormalAttackConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from NormalAttack");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NormalAttack");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			NormalAttackConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private NormalAttackConfig processConfigData(List<string> configData)
	{
		NormalAttackConfig retConfig = new NormalAttackConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.StartEffect = configData[1];
			retConfig.HitEffect = configData[2];
			retConfig.FlyEffect = configData[3];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
