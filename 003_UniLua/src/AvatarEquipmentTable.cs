using System;
using System.Collections.Generic;

/// <summary>
/// An avatar's animation and atlas names.
/// </summary>
public class AvatarEquipmentConfig
{
	public int ID;
	public string AnimationName;
	public string ResAtalasName;
}

/// <summary>
/// Lazily loaded cache of the AvatarEquipment table, keyed by ID.
/// </summary>
public class AvatarEquipmentTable
{
	private Dictionary<int, AvatarEquipmentConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public AvatarEquipmentConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, AvatarEquipmentConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from AvatarEquipment");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "AvatarEquipment");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			AvatarEquipmentConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private AvatarEquipmentConfig processConfigData(List<string> configData)
	{
		AvatarEquipmentConfig retConfig = new AvatarEquipmentConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.AnimationName = configData[1];
			retConfig.ResAtalasName = configData[2];
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
