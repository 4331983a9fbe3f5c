/*
 * Keeps every Item table row in memory, loaded from the config database by whichever of GetConfig
 * or GetConfigByKey is called first. Rows are read in order until one has an empty first cell.
 * Each row becomes an ItemConfig by fixed column position, 0 through 24.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// An item: texts, kinds, level, quality, price, stack, icon, attribute, avatar, gem holes, sort and links.
/// </summary>
public class ItemConfig
{
	public int ID;
	public string NameKey;
	public string Remark;
	public int Type;
	public int SubType;
	public int PackType;
	public int Level;
	public int Quality;
	public int SellPrice;
	public int Overlay;
	public string IconAtlas;
	public string IconName;
	public int BasicAttribute;
	public int BasicValue;
	public int BasicValueChange;
	public int AvatarID;
	public int Hole1;
	public int Hole2;
	public int Hole3;
	public int RandomMagicNum;
	public int Sort;
	public int CombineId;
	public int RelateSkillID;
	/// <summary>
	/// Kept as the raw cell text rather than parsed as a number, unlike the other ids.
	/// </summary>
	public string ItemJumpID;
	public int ShopId;
}

/// <summary>
/// Lazily loaded cache of the Item table, keyed by ID.
/// </summary>
public class ItemTable
{
	private Dictionary<int, ItemConfig> configs = null;

	public Dictionary<int, ItemConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ItemConfig>();
			loadConfigFromDB();
		}
		// Hands out the cache itself, so a caller that changes this dictionary changes what
		// GetConfigByKey later finds.
		return configs;
	}

	public ItemConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ItemConfig>();
			loadConfigFromDB();
		}

		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from Item");
			// A missing key is logged and answered with null, so callers must check before reading
			// fields.
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Item");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			// A row with an empty first cell ends the read; rows after it are never loaded.
			if (results[i][0] == string.Empty)
				break;

			ItemConfig configData = processConfigData(results[i]);
			// Add throws on a repeated ID, which stops the load there; configs is already set, so
			// the rows before it stay and no reload follows.
			configs.Add(configData.ID, configData);
		}
	}

	private ItemConfig processConfigData(List<string> configData)
	{
		ItemConfig retConfig = new ItemConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.NameKey = configData[1];
			retConfig.Remark = configData[2];
			retConfig.Type = TypeFunc.GetIntFromString(configData[3]);
			retConfig.SubType = TypeFunc.GetIntFromString(configData[4]);
			retConfig.PackType = TypeFunc.GetIntFromString(configData[5]);
			retConfig.Level = TypeFunc.GetIntFromString(configData[6]);
			retConfig.Quality = TypeFunc.GetIntFromString(configData[7]);
			retConfig.SellPrice = TypeFunc.GetIntFromString(configData[8]);
			retConfig.Overlay = TypeFunc.GetIntFromString(configData[9]);
			retConfig.IconAtlas = configData[10];
			retConfig.IconName = configData[11];
			retConfig.BasicAttribute = TypeFunc.GetIntFromString(configData[12]);
			retConfig.BasicValue = TypeFunc.GetIntFromString(configData[13]);
			retConfig.BasicValueChange = TypeFunc.GetIntFromString(configData[14]);
			retConfig.AvatarID = TypeFunc.GetIntFromString(configData[15]);
			retConfig.Hole1 = TypeFunc.GetIntFromString(configData[16]);
			retConfig.Hole2 = TypeFunc.GetIntFromString(configData[17]);
			retConfig.Hole3 = TypeFunc.GetIntFromString(configData[18]);
			retConfig.RandomMagicNum = TypeFunc.GetIntFromString(configData[19]);
			retConfig.Sort = TypeFunc.GetIntFromString(configData[20]);
			retConfig.CombineId = TypeFunc.GetIntFromString(configData[21]);
			retConfig.RelateSkillID = TypeFunc.GetIntFromString(configData[22]);
			retConfig.ItemJumpID = configData[23];
			retConfig.ShopId = TypeFunc.GetIntFromString(configData[24]);
		}
		catch (Exception e)
		{
			// A row with fewer than 25 cells throws at its first missing index; the fields after
			// it keep their defaults, 0 for numbers and null for strings, and the row is still
			// added.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
