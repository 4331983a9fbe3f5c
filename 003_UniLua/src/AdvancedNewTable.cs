using System;
using System.Collections.Generic;

/// <summary>
/// What raising a quality needs: hero level, three item and count pairs, and the skill it opens.
/// </summary>
public class AdvancedNewConfig
{
	public int ID;
	public int NeedHerolevel;
	public int NeedItem1;
	public int NeedItemNum1;
	public int NeedItem2;
	public int NeedItemNum2;
	public int NeedItem3;
	public int NeedItemNum3;
	public int OpenSkill;
}

/// <summary>
/// Lazily loaded cache of the AdvancedNew table, keyed by ID.
/// </summary>
public class AdvancedNewTable
{
	private Dictionary<int, AdvancedNewConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public AdvancedNewConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, AdvancedNewConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from AdvancedNew");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "AdvancedNew");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			AdvancedNewConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private AdvancedNewConfig processConfigData(List<string> configData)
	{
		AdvancedNewConfig retConfig = new AdvancedNewConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.NeedHerolevel = TypeFunc.GetIntFromString(configData[1]);
			retConfig.NeedItem1 = TypeFunc.GetIntFromString(configData[2]);
			retConfig.NeedItemNum1 = TypeFunc.GetIntFromString(configData[3]);
			retConfig.NeedItem2 = TypeFunc.GetIntFromString(configData[4]);
			retConfig.NeedItemNum2 = TypeFunc.GetIntFromString(configData[5]);
			retConfig.NeedItem3 = TypeFunc.GetIntFromString(configData[6]);
			retConfig.NeedItemNum3 = TypeFunc.GetIntFromString(configData[7]);
			retConfig.OpenSkill = TypeFunc.GetIntFromString(configData[8]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
