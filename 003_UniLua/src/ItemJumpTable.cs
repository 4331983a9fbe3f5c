using System;
using System.Collections.Generic;

/// <summary>
/// A way to get an item: its name, icon, jump target, system and unlock level.
/// </summary>
public class ItemJumpConfig
{
	public int ID;
	public string JumpName;
	public string IconAtlas;
	public string IconName;
	public int JumpInterfaceID;
	public int RelateSystemID;
	public int UnlockLevel;
}

/// <summary>
/// Lazily loaded cache of the ItemJump table, keyed by ID.
/// </summary>
public class ItemJumpTable
{
	private Dictionary<int, ItemJumpConfig> configs = null;

	/// <summary>
	/// An unknown key is logged and returns null.
	/// </summary>
	public ItemJumpConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ItemJumpConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ItemJump");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ItemJump");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ItemJumpConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private ItemJumpConfig processConfigData(List<string> configData)
	{
		ItemJumpConfig retConfig = new ItemJumpConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.JumpName = configData[1];
			retConfig.IconAtlas = configData[2];
			retConfig.IconName = configData[3];
			retConfig.JumpInterfaceID = TypeFunc.GetIntFromString(configData[4]);
			retConfig.RelateSystemID = TypeFunc.GetIntFromString(configData[5]);
			retConfig.UnlockLevel = TypeFunc.GetIntFromString(configData[6]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
