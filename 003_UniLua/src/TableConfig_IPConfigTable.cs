/*
 * Loads the IPConfig table into IPConfigConfig records keyed by the Platform string from column 0,
 * not by an integer ID like the other tables. Each getter loads the table once when configs is
 * null. Column 0 is used as both the stop marker and the key, and the port columns 3 and 5 are
 * converted to integers while the other columns stay as text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class IPConfigConfig
{
	public string Platform;
	public string PID;
	public string IPAddressLogin;
	public int PlatformPortLogin;
	public string IPAddressChat;
	public int PlatformPortChat;
	public string ResUpdateURL;
	public string NewVersionURL;
	public string NoticeURL;
	public string ServiceMail;
	public string FacebookFanPage;
}

public class IPConfigTable
{
 
	/// <summary>
	/// Keyed by Platform with the default string comparer, so lookups are case-sensitive and must
	/// match the cell text exactly.
	/// </summary>
	private Dictionary<string, IPConfigConfig> configs;


	public Dictionary<string, IPConfigConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<string, IPConfigConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// Returns null with a logged error when no row has this Platform value.
	/// </summary>
	public IPConfigConfig GetConfigByKey(string key)
	{
		if (configs == null)
		{
			configs = new Dictionary<string, IPConfigConfig>();
			loadConfigFromDB();
		}

		if(!configs.ContainsKey(key))
		{
			DebugEx.Error ("Can't find value for given key " + key + " from IPConfig");
			return null;
		}
			
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> ConfigInfo = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "IPConfig");
		for (int i = 0, imax = ConfigInfo.Count; i < imax; i++)
		{
			// An empty Platform cell ends loading, so no record can have an empty key.
			if (ConfigInfo[i][0] == string.Empty)
				return;
			IPConfigConfig config = processConfigData(ConfigInfo[i]);
			// A second row with the same Platform text makes Add throw.
			configs.Add(config.Platform, config);
		}
	}

	IPConfigConfig processConfigData(List<string> configData)
	{
		IPConfigConfig 		tmpIPConfigInfo = new IPConfigConfig();
		try
		{
			tmpIPConfigInfo.Platform = configData[0];
			tmpIPConfigInfo.PID = configData[1];
			tmpIPConfigInfo.IPAddressLogin = configData[2];
			tmpIPConfigInfo.PlatformPortLogin = TypeFunc.GetIntFromString (configData[3]);
			tmpIPConfigInfo.IPAddressChat = configData[4];
			tmpIPConfigInfo.PlatformPortChat = TypeFunc.GetIntFromString (configData[5]);
			tmpIPConfigInfo.ResUpdateURL = configData[6];
			tmpIPConfigInfo.NewVersionURL = configData[7];
			tmpIPConfigInfo.NoticeURL = configData[8];
			tmpIPConfigInfo.ServiceMail = configData[9];
			tmpIPConfigInfo.FacebookFanPage = configData[10];
		}
		catch (Exception exc)
		{
			Debug.LogError("config load exception: " + exc.ToString());
		}

		return tmpIPConfigInfo;
	}
}
