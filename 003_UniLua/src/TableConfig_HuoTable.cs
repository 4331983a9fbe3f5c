/*
 * Loads the table named "huo" in the config database into HuoConfig records keyed by ID. Both
 * getters share the same null check, so the first call of either builds and fills the dictionary
 * once. processConfigData maps twenty-one columns in order, keeping the time, title and mail
 * columns as strings and converting the rest, including five prize and quantity pairs, to
 * integers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// One row of the huo table; fields appear in the same order as the columns read into them.
/// </summary>
public class HuoConfig
{
	public int ID;
	public int HID;
	public int Type;
	public int Value;
	public int State;
	public string BeginTime;
	public string EndTime;
	public string Title;
	public int Repeat;
	public string MailTitle;
	public string MailInformation;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	public int Prize5;
	public int Quantity5;
}

public class HuoTable
{
 
	private Dictionary<int, HuoConfig> configs;


	public Dictionary<int, HuoConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HuoConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// Loads on first use, then returns the matching record, or null after logging when the key is
	/// absent.
	/// </summary>
	public HuoConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HuoConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from huo");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		// The table is read by the lowercase name "huo", which also appears in the missing-key
		// error message.
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "huo");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// Returning at an empty first cell ends the whole load, not just this row.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			HuoConfig config = processConfigData(ConfigInfo[i]);
			configs.Add(config.ID, config);
		}
	}

	HuoConfig processConfigData(List<string> configData)
	{
		HuoConfig 		tmphuoInfo = new HuoConfig();
		try
		{
			tmphuoInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmphuoInfo.HID = TypeFunc.GetIntFromString (configData[1]);
			tmphuoInfo.Type = TypeFunc.GetIntFromString (configData[2]);
			tmphuoInfo.Value = TypeFunc.GetIntFromString (configData[3]);
			tmphuoInfo.State = TypeFunc.GetIntFromString (configData[4]);
			// BeginTime and EndTime are kept as raw strings; no date parsing is done here.
			tmphuoInfo.BeginTime = configData[5];
			tmphuoInfo.EndTime = configData[6];
			tmphuoInfo.Title = configData[7];
			tmphuoInfo.Repeat = TypeFunc.GetIntFromString (configData[8]);
			tmphuoInfo.MailTitle = configData[9];
			tmphuoInfo.MailInformation = configData[10];
			tmphuoInfo.Prize1 = TypeFunc.GetIntFromString (configData[11]);
			tmphuoInfo.Quantity1 = TypeFunc.GetIntFromString (configData[12]);
			tmphuoInfo.Prize2 = TypeFunc.GetIntFromString (configData[13]);
			tmphuoInfo.Quantity2 = TypeFunc.GetIntFromString (configData[14]);
			tmphuoInfo.Prize3 = TypeFunc.GetIntFromString (configData[15]);
			tmphuoInfo.Quantity3 = TypeFunc.GetIntFromString (configData[16]);
			tmphuoInfo.Prize4 = TypeFunc.GetIntFromString (configData[17]);
			tmphuoInfo.Quantity4 = TypeFunc.GetIntFromString (configData[18]);
			tmphuoInfo.Prize5 = TypeFunc.GetIntFromString (configData[19]);
			tmphuoInfo.Quantity5 = TypeFunc.GetIntFromString (configData[20]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmphuoInfo;
	}
}
