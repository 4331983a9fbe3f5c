/*
 * Loads the GongFang table into GongFangConfig records keyed by ID, each holding three integer
 * coefficients read from columns 1 to 3. Either public getter triggers the load when configs is
 * null. Since the dictionary is assigned before it is filled, every later call reuses it without
 * reading the database again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class GongFangConfig
{
	public int ID;
	public int Coefficient1;
	public int Coefficient2;
	public int Coefficient3;
}

public class GongFangTable
{
 
	private Dictionary<int, GongFangConfig> configs;


	public Dictionary<int, GongFangConfig> GetConfig()
	{
		// configs is set before loading, so a second call finds it non-null and skips the load.
		if (configs == null)
		{
			configs = new Dictionary<int, GongFangConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public GongFangConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GongFangConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from GongFang");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "GongFang");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// Reading stops at the first empty ID cell; later rows are ignored.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			GongFangConfig config = processConfigData(ConfigInfo[i]);
			configs.Add(config.ID, config);
		}
	}

	GongFangConfig processConfigData(List<string> configData)
	{
		GongFangConfig 		tmpGongFangInfo = new GongFangConfig();
		// A conversion or index exception is logged, and the record keeps default zeros for any
		// unread fields.
		try
		{
			tmpGongFangInfo.ID = TypeFunc.GetIntFromString (configData[0]);
			tmpGongFangInfo.Coefficient1 = TypeFunc.GetIntFromString (configData[1]);
			tmpGongFangInfo.Coefficient2 = TypeFunc.GetIntFromString (configData[2]);
			tmpGongFangInfo.Coefficient3 = TypeFunc.GetIntFromString (configData[3]);
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpGongFangInfo;
	}
}
