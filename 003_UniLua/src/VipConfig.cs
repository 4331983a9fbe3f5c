/*
 * Loads the "Vip" table once from the config database into VipConfig objects keyed by ID and
 * serves them from memory. loadConfigFromDB stops at the first row with an empty first cell.
 * processConfigData parses 39 columns, indices 0 to 38, all as integers through
 * TypeFunc.GetIntFromString, and assigns them in the field order of VipConfig.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Field order matches column order: the n-th field after ID comes from configData[n], so Level is
/// column 1 and DianGold is column 38. Inserting a field means shifting every later index in
/// processConfigData.
/// </summary>
public class VipConfig {
	public int ID;
	public int Level;
	public int Crystal;
	public int NeedCrystalNums;
	public int Buythephysicalnumber;
	public int Uppelimitoffriends;
	public int Testfield;
	public int TestfieldBuy;
	public int Thearena;
	public int Brave;
	public int BraveBuy;
	public int VIPgiftbag;
	public int EquipAutoStrenghenOpen;
	public int GemAutoSynthesisOpen;
	public int DigGoldDayTime;
	public int WorldBoss;
	public int JueDou;
	public int UnionBoss;
	public int GuanQiaSaoDangCD;
	public int Juren;
	public int GeBuLin;
	public int BOSSDiaoLuo;
	public int Expedition;
	public int YiJianSaoDang;
	public int FriendPraiseNum;
	public int Luckydrawforfree;
	/// <summary>
	/// CoolDown1 to CoolDown3 come from the consecutive columns 26, 27 and 28.
	/// </summary>
	public int CoolDown1;
	public int CoolDown2;
	public int CoolDown3;
	public int Tavernposition;
	public int Gemsynthesis;
	public int Removestones;
	public int Refiningelements;
	public int Fullscreenbroadcast;
	public int Guild;
	public int TrainingExpVip;
	public int TrainingNumBase;
	public int SaoDangTime;
	public int DianGold;
}

public class VipTable {
	private Dictionary<int, VipConfig> configs;
	public VipTable() {
	}
	public Dictionary<int, VipConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, VipConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	/// <summary>
	/// Missing VIP IDs are reported through DebugEx.Error and return null. A key that is present is
	/// looked up twice, once by ContainsKey and once by the indexer.
	/// </summary>
	public VipConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, VipConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from Vip");
			return null;
		}
		return configs[key];
	}
	private void loadConfigFromDB() {
		List< List< string > > configList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Vip");
		int tmpLength = configList.Count;
		// Row order is kept while loading: for rows with first cells "1", "2", "", "3", IDs 1 and
		// 2 are stored and the row for 3 is never reached.
		for(int tmpI = 0; tmpI < tmpLength; tmpI++) {
			if(configList[tmpI][0] == string.Empty)
			{
				return;
			}
			VipConfig config = processConfigData(configList[tmpI]);
			// A repeated ID throws from Dictionary.Add and ends the load with the earlier rows
			// kept. Because configs is already non-null, no retry happens.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// A short or failing row is still returned and added. With 20 cells, indices 0 to 19 fill ID
	/// through Juren, configData[20] throws, and GeBuLin onward stay 0.
	/// </summary>
	private VipConfig processConfigData(List<string> configData) {
		VipConfig result = new VipConfig();
		try {
			result.ID = TypeFunc.GetIntFromString(configData[0]);
			result.Level = TypeFunc.GetIntFromString(configData[1]);
			result.Crystal = TypeFunc.GetIntFromString(configData[2]);
			result.NeedCrystalNums = TypeFunc.GetIntFromString(configData[3]);
			result.Buythephysicalnumber = TypeFunc.GetIntFromString(configData[4]);
			result.Uppelimitoffriends = TypeFunc.GetIntFromString(configData[5]);
			result.Testfield = TypeFunc.GetIntFromString(configData[6]);
			result.TestfieldBuy = TypeFunc.GetIntFromString(configData[7]);
			result.Thearena = TypeFunc.GetIntFromString(configData[8]);
			result.Brave = TypeFunc.GetIntFromString(configData[9]);
			result.BraveBuy = TypeFunc.GetIntFromString(configData[10]);
			result.VIPgiftbag = TypeFunc.GetIntFromString(configData[11]);
			result.EquipAutoStrenghenOpen = TypeFunc.GetIntFromString(configData[12]);
			result.GemAutoSynthesisOpen = TypeFunc.GetIntFromString(configData[13]);
			result.DigGoldDayTime = TypeFunc.GetIntFromString(configData[14]);
			result.WorldBoss = TypeFunc.GetIntFromString(configData[15]);
			result.JueDou = TypeFunc.GetIntFromString(configData[16]);
			result.UnionBoss = TypeFunc.GetIntFromString(configData[17]);
			result.GuanQiaSaoDangCD = TypeFunc.GetIntFromString(configData[18]);
			result.Juren = TypeFunc.GetIntFromString(configData[19]);
			result.GeBuLin = TypeFunc.GetIntFromString(configData[20]);
			result.BOSSDiaoLuo = TypeFunc.GetIntFromString(configData[21]);
			result.Expedition = TypeFunc.GetIntFromString(configData[22]);
			result.YiJianSaoDang = TypeFunc.GetIntFromString(configData[23]);
			result.FriendPraiseNum = TypeFunc.GetIntFromString(configData[24]);
			result.Luckydrawforfree = TypeFunc.GetIntFromString(configData[25]);
			result.CoolDown1 = TypeFunc.GetIntFromString(configData[26]);
			result.CoolDown2 = TypeFunc.GetIntFromString(configData[27]);
			result.CoolDown3 = TypeFunc.GetIntFromString(configData[28]);
			result.Tavernposition = TypeFunc.GetIntFromString(configData[29]);
			result.Gemsynthesis = TypeFunc.GetIntFromString(configData[30]);
			result.Removestones = TypeFunc.GetIntFromString(configData[31]);
			result.Refiningelements = TypeFunc.GetIntFromString(configData[32]);
			result.Fullscreenbroadcast = TypeFunc.GetIntFromString(configData[33]);
			result.Guild = TypeFunc.GetIntFromString(configData[34]);
			result.TrainingExpVip = TypeFunc.GetIntFromString(configData[35]);
			result.TrainingNumBase = TypeFunc.GetIntFromString(configData[36]);
			result.SaoDangTime = TypeFunc.GetIntFromString(configData[37]);
			result.DianGold = TypeFunc.GetIntFromString(configData[38]);
		} catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return result;
	}
}
