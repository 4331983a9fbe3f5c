using System;
using System.Collections.Generic;

/// <summary>
/// A head icon and its quality.
/// </summary>
public class MercenaryHeadConfig
{
	public int ID;
	public string ImageIcon;
	public string ImageAtlas;
	public int Quality;
}

/// <summary>
/// Lazily loaded cache of the MercenaryHead table, keyed by ID.
/// </summary>
public class MercenaryHeadTable
{
	private Dictionary<int, MercenaryHeadConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public MercenaryHeadConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryHeadConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from MercenaryHead");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MercenaryHead");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			MercenaryHeadConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private MercenaryHeadConfig processConfigData(List<string> configData)
	{
		MercenaryHeadConfig retConfig = new MercenaryHeadConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.ImageIcon = configData[1];
			retConfig.ImageAtlas = configData[2];
			retConfig.Quality = TypeFunc.GetIntFromString(configData[3]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
