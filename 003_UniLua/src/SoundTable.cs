using System;
using System.Collections.Generic;

/// <summary>
/// A sound's path.
/// </summary>
public class SoundConfig
{
	public int ID;
	public string SoundPath;
}

/// <summary>
/// Lazily loaded cache of the Sound table, keyed by ID.
/// </summary>
public class SoundTable
{
	private Dictionary<int, SoundConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public SoundConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SoundConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Sound");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Sound");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			SoundConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private SoundConfig processConfigData(List<string> configData)
	{
		SoundConfig retConfig = new SoundConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.SoundPath = configData[1];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
