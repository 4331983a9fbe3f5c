/*
 * Builds an in-memory cache of the NewActivity_MiddleEast config table, keyed by row ID. The first
 * call to GetConfig or GetConfigByKey creates the dictionary and fills it. loadConfigFromDB reads
 * every row, and processConfigData converts each row of strings into a typed object by fixed
 * column index. The cache is built once and kept for later calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewActivity_MiddleEastTable
{
	//#comment 此成员变量为存储配置表中的数据内容
	private Dictionary<int, NewActivity_MiddleEastConfig> configs;


	//#comment 读取该类型配置的入口函数
	public Dictionary<int, NewActivity_MiddleEastConfig> GetConfig()
	{
		if (configs == null)
		{
			// This must be assigned first, since loadConfigFromDB calls Add on this field.
			configs = new Dictionary<int, NewActivity_MiddleEastConfig>();
			loadConfigFromDB();
		}
		// The same dictionary instance is returned on every call.
		return configs;
	}

	//#comment 根据指定的key值获取配置表中的特定元素
	//#param param: key 即id列的值，表示唯一的一行数据
	public NewActivity_MiddleEastConfig GetConfigByKey(int key)
	{
		// This repeats GetConfig's lazy setup, so either method may be called first.
		if (configs == null)
		{
			configs = new Dictionary<int, NewActivity_MiddleEastConfig>();
			loadConfigFromDB();
		}

		// An absent key gives null plus an error log, so check before use.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from NewActivity_MiddleEast");
			return null;
		}

		return configs[key];
	}

	private void loadConfigFromDB()
	{
		List<List<string>> configLines = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_MiddleEast");

		for (int i = 0, max = configLines.Count; i < max; i++)
		{
			// A row with an empty ID cell acts as an end marker; the method returns and skips
			// everything after it.
			if (configLines[i][0] == string.Empty)
				return;
			NewActivity_MiddleEastConfig configData = processConfigData(configLines[i]);
			// A repeated ID throws out of Add; the rows already added stay cached and are not
			// reloaded.
			configs.Add(configData.ID, configData);
		}
	}

	private NewActivity_MiddleEastConfig processConfigData(List<string> configData)
	{
		NewActivity_MiddleEastConfig config = new NewActivity_MiddleEastConfig();
		try
		{
			// Index 0 is ID and index 37 is ProgressHide; the string columns 6–11, 27 and 28 are
			// stored unparsed.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Server = TypeFunc.GetIntFromString(configData[1]);
			config.TitleType = TypeFunc.GetIntFromString(configData[2]);
			config.Repeat = TypeFunc.GetIntFromString(configData[3]);
			config.Cycle = TypeFunc.GetIntFromString(configData[4]);
			config.ShowType = TypeFunc.GetIntFromString(configData[5]);
			config.Title = configData[6];
			config.BeginTime = configData[7];
			config.EndTime = configData[8];
			config.TimeShow = configData[9];
			config.Message = configData[10];
			config.ConditionWord = configData[11];
			config.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			config.Target1 = TypeFunc.GetIntFromString(configData[13]);
			config.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			config.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			config.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			config.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			config.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			config.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			config.Target2 = TypeFunc.GetIntFromString(configData[20]);
			config.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			config.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			config.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			config.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			config.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			config.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			config.BeforeText = configData[27];
			config.AfterText = configData[28];
			config.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[36]);
			config.ProgressHide = TypeFunc.GetIntFromString(configData[37]);
		}
		catch (Exception e)
		{
			// A short row or a failing conversion is only logged. The partly filled object is
			// returned, and the fields past the failing cell are left at 0 or null.
			Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
