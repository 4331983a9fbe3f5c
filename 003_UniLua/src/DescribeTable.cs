/*
 * Reads the Describe table of ConfigDB once, on first access, into DescribeConfig objects keyed by
 * ID; every column but ID stays the raw cell string.
 */
using System.Collections.Generic;
using UnityEngine;

public class DescribeConfig
{
	public int ID;
	public string Name;
	public string Describe;
	public string Tips;
	public string Icon;
}
public class DescribeTable
{
	Dictionary<int, DescribeConfig> configs;
	public Dictionary<int, DescribeConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DescribeConfig>();
			loadConfigFromDB();
		}
        // This is the live cached dictionary, so entries a caller adds or removes here are also
        // seen by GetConfigByKey.
        return configs;
	}
	public DescribeConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DescribeConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Describe");
			return null;
		}
		return configs[key];
	}

	private void loadConfigFromDB()
	{
        List<List<string>> cacheTable = Singleton <DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Describe");
		int count = cacheTable.Count; 
		for (int i = 0; i < count; i++)
		{
			if (cacheTable[i][0] == string.Empty) return;
            DescribeConfig config = processConfigData(cacheTable[i]);
			configs.Add(config.ID, config);
		}
	}

    private DescribeConfig processConfigData(List<string> configData)
	{
        DescribeConfig config = new DescribeConfig();
		try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Name = configData[1];
			config.Describe = configData[2];
			config.Tips = configData[3];
			config.Icon = configData[4];
		}
		catch (System.Exception e)
		{
			// After a failure the partly filled config is still returned and stored. For example,
			// a four-cell row yields Name, Describe and Tips but a null Icon.
			Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}

}
