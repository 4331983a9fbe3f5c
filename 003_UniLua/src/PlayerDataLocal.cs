/*
 * Caches the key/value rows of the PlayerData table in UserDB in a dictionary filled on the first
 * GetConfig or GetConfigByKey call. Writes go through DataBaseMG and then reload the whole cache
 * from the table, but only once it has been loaded; before that, the next read performs the load.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;

/**
 * 类说明：玩家本地数据 类
 */	

public class PlayerDataConfig {
	public string Key = null;
	public string Value = null;
}

/// <summary>
/// 存储玩家关于游戏规则、引导、任务进度等等的数据， 存储在UserDB的数据表PlayerData
/// </summary>
public class PlayerDataLocal  {

	/// <summary>
	/// Null means not yet loaded; both getters use that to trigger the first load.
	/// </summary>
	private Dictionary<string, PlayerDataConfig> configs = null;

	public Dictionary<string, PlayerDataConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<string, PlayerDataConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}

	public PlayerDataConfig GetConfigByKey(string key)
	{
		if(configs == null)
		{
			configs = new Dictionary<string, PlayerDataConfig>();
			loadConfigFromDB();
		}

		// A key not in the table returns null instead of throwing.
		if (!configs.ContainsKey(key))
		{
			return null;
		}
		
		return configs[key];
	}

	public void UpdateIntoDB(string[] cols, string[] colsvalues, string selectkey, string selectvalue)
	{
		Singleton<DataBaseMG>.Ins.UpdateInto(DatabaseType.UserDB, "PlayerData", cols, colsvalues, selectkey, selectvalue);
		RefreshConfigDataFromDB();
	}
	
	public void InsertIntoDB(string[] values)
	{
		Singleton<DataBaseMG>.Ins.InsertInto(DatabaseType.UserDB, "PlayerData", values);
		RefreshConfigDataFromDB();
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configDatas = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.UserDB, "PlayerData");
		int dataRecordNum = configDatas.Count;
		for (int i = 0; i < dataRecordNum; i++)
		{
			// Loading stops at the first row whose key column is empty; later rows are not read.
			if(configDatas[i][0] == string.Empty)
				return;
			PlayerDataConfig levelConfig = processConfigData(configDatas[i]);
			// Add throws ArgumentException if two rows share a key.
			configs.Add(levelConfig.Key, levelConfig);
		}	
	}

	
	private PlayerDataConfig processConfigData(List<string> configData)
	{
		PlayerDataConfig lcfg = new PlayerDataConfig();
		// A row with only one column logs the index error and still returns the object, with Value
		// left null.
		try{
			lcfg.Key  = configData[0];
			lcfg.Value  = configData[1];
		}
		catch(Exception e)
		{
			Debug.LogError("config load exception: "+e.ToString());
		}
		
		return lcfg;
	}

	private void RefreshConfigDataFromDB()
	{
		if(configs == null)
			return;
		configs.Clear();
		loadConfigFromDB ();
	}
}
