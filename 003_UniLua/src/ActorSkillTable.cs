/*
 * Reads the ActorSkill table from the config database on the first lookup and keeps its rows in a
 * dictionary keyed by ID. GetConfigByKey creates the dictionary and calls loadConfigFromDB, which
 * walks the rows and has processConfigData turn each one into an ActorSkillConfig of twelve ints.
 * Later lookups use the dictionary alone.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// An actor's skill set: up to eleven skill IDs.
/// </summary>
public class ActorSkillConfig
{
	public int ID;
	public int Skill1ID;
	public int Skill2ID;
	public int Skill3ID;
	public int Skill4ID;
	public int Skill5ID;
	public int Skill6ID;
	public int Skill7ID;
	public int Skill8ID;
	public int Skill9ID;
	public int Skill10ID;
	public int Skill11ID;
}

/// <summary>
/// Lazily loaded cache of the ActorSkill table, keyed by ID.
/// </summary>
public class ActorSkillTable
{
	/// <summary>
	/// Null until the first lookup; it is set before the load runs, so the table is read at most
	/// once per object.
	/// </summary>
	private Dictionary<int, ActorSkillConfig> configs = null;

	public ActorSkillConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorSkillConfig>();
			loadConfigFromDB();
		}

		// An unknown key is logged and gives null, so callers must check for null before reading
		// skill IDs.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ActorSkill");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorSkill");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorSkillConfig configData = processConfigData(results[i]);
			// A repeated ID makes Dictionary.Add throw ArgumentException, which ends the load and
			// keeps the rows added before it.
			configs.Add(configData.ID, configData);
		}
	}

	private ActorSkillConfig processConfigData(List<string> configData)
	{
		ActorSkillConfig retConfig = new ActorSkillConfig();
		// A row shorter than twelve cells throws ArgumentOutOfRangeException at the first missing
		// index; the catch logs it, and the returned config keeps 0 in that field and in every
		// field after it.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.Skill1ID = TypeFunc.GetIntFromString(configData[1]);
			retConfig.Skill2ID = TypeFunc.GetIntFromString(configData[2]);
			retConfig.Skill3ID = TypeFunc.GetIntFromString(configData[3]);
			retConfig.Skill4ID = TypeFunc.GetIntFromString(configData[4]);
			retConfig.Skill5ID = TypeFunc.GetIntFromString(configData[5]);
			retConfig.Skill6ID = TypeFunc.GetIntFromString(configData[6]);
			retConfig.Skill7ID = TypeFunc.GetIntFromString(configData[7]);
			retConfig.Skill8ID = TypeFunc.GetIntFromString(configData[8]);
			retConfig.Skill9ID = TypeFunc.GetIntFromString(configData[9]);
			retConfig.Skill10ID = TypeFunc.GetIntFromString(configData[10]);
			retConfig.Skill11ID = TypeFunc.GetIntFromString(configData[11]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
