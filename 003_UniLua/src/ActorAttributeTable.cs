using System;
using System.Collections.Generic;

/// <summary>
/// An actor's base attributes at level 1 (keyed by the actor's id) and what its life, attack and
/// defence gain each level.
/// </summary>
public class ActorAttributeConfig
{
	public int ID;
	public int LifeMaxValue;
	public int AttackValue;
	public int DefenceValue;
	public int HitPrec;
	public int EngPrec;
	public int CritPrec;
	public int LifeGrow;
	public int AttackGrow;
	public int DefenceGrow;
}

/// <summary>
/// Lazily loaded cache of the ActorAttribute table, keyed by ID.
/// </summary>
public class ActorAttributeTable
{
	private Dictionary<int, ActorAttributeConfig> configs = null;

	public Dictionary<int, ActorAttributeConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorAttributeConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorAttribute");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorAttributeConfig configData = processConfigData(results[i]);
			configs.Add(configData.ID, configData);
		}
	}

	private ActorAttributeConfig processConfigData(List<string> configData)
	{
		ActorAttributeConfig retConfig = new ActorAttributeConfig();
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.LifeMaxValue = TypeFunc.GetIntFromString(configData[1]);
			retConfig.AttackValue = TypeFunc.GetIntFromString(configData[2]);
			retConfig.DefenceValue = TypeFunc.GetIntFromString(configData[3]);
			retConfig.HitPrec = TypeFunc.GetIntFromString(configData[4]);
			retConfig.EngPrec = TypeFunc.GetIntFromString(configData[5]);
			retConfig.CritPrec = TypeFunc.GetIntFromString(configData[6]);
			retConfig.LifeGrow = TypeFunc.GetIntFromString(configData[7]);
			retConfig.AttackGrow = TypeFunc.GetIntFromString(configData[8]);
			retConfig.DefenceGrow = TypeFunc.GetIntFromString(configData[9]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
