/*
 * Caches the ActorCommon table from the config database on the first call to either accessor, one
 * ActorCommonConfig per row keyed by ID. GetConfig hands out the cache itself, while
 * GetConfigByKey logs and returns null for an absent key. AIActor takes an actor's AIID from here,
 * and ActorInstance takes its DefaultAttackID.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// An actor: name, texts, images, birth effect, default avatar and attack, skills, related actor, drops and AI.
/// </summary>
public class ActorCommonConfig
{
	public int ID;
	public string Name;
	public string Describe;
	public string ImageIcon;
	public string ImageAtlas;
	public string Inset;
	public string InsetAtlas;
	public string BirthEffect;
	public int DefaultAvatarID;
	public int DefaultAttackID;
	public int SkillID;
	public int RelateActor;
	public string MonsterDropID;
	public int AIID;
}

/// <summary>
/// Lazily loaded cache of the ActorCommon table, keyed by ID.
/// </summary>
public class ActorCommonTable
{
	private Dictionary<int, ActorCommonConfig> configs = null;

	/// <summary>
	/// The caller gets the cache itself, so any change it makes shows in every later lookup.
	/// </summary>
	public Dictionary<int, ActorCommonConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorCommonConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public ActorCommonConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ActorCommonConfig>();
			loadConfigFromDB();
		}

		// Callers that read a field straight off the result, as AIActor and ActorInstance do, need
		// the key to be present.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key.ToString() + " from ActorCommon");
			return null;
		}

		return configs[key];
	}

	/// <summary>
	/// The first row whose first cell is empty ends the load.
	/// </summary>
	private void loadConfigFromDB()
	{
		List<List<string>> results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorCommon");

		int count = results.Count;
		for (int i = 0; i < count; ++i)
		{
			if (results[i][0] == string.Empty)
				break;

			ActorCommonConfig configData = processConfigData(results[i]);
			// A repeated ID throws from Add. Because configs is already set, the rows before it
			// stay as the whole cache.
			configs.Add(configData.ID, configData);
		}
	}

	private ActorCommonConfig processConfigData(List<string> configData)
	{
		ActorCommonConfig retConfig = new ActorCommonConfig();
		// Fourteen cells are read, and a shorter row logs the error and keeps the defaults from
		// the first missing cell on. The name, texts, images, effect and MonsterDropID stay
		// strings; the rest are parsed as ints.
		try
		{
			retConfig.ID = TypeFunc.GetIntFromString(configData[0]);
			retConfig.Name = configData[1];
			retConfig.Describe = configData[2];
			retConfig.ImageIcon = configData[3];
			retConfig.ImageAtlas = configData[4];
			retConfig.Inset = configData[5];
			retConfig.InsetAtlas = configData[6];
			retConfig.BirthEffect = configData[7];
			retConfig.DefaultAvatarID = TypeFunc.GetIntFromString(configData[8]);
			retConfig.DefaultAttackID = TypeFunc.GetIntFromString(configData[9]);
			retConfig.SkillID = TypeFunc.GetIntFromString(configData[10]);
			retConfig.RelateActor = TypeFunc.GetIntFromString(configData[11]);
			retConfig.MonsterDropID = configData[12];
			retConfig.AIID = TypeFunc.GetIntFromString(configData[13]);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return retConfig;
	}
}
