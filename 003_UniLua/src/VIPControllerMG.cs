/*
 * Reads values for the player's current VIP level. The table key is 320000000 plus the level.
 * GetVIPData maps each VIPDataType either to a player-data field or to a column of that row. The
 * class holds no state, so each call reads DataCenter afresh. Initialize only constructs a new
 * instance.
 */
using UnityEngine;

public class VIPControllerMG: IVIPController
{

    

    public static VIPControllerMG Initialize()
    {
        VIPControllerMG Ins = new VIPControllerMG();

        return Ins;
    }

    public int GetVIPData(VIPDataType type)
    {
        int curlvel = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
        // Level 3 gives key 320000003.
        int id = 320000000 + curlvel;
        int rData = 0;
        // The row is looked up before the switch, even for the two cases that read player data
        // instead.
        VipConfig curVIPConfig = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(id);
        switch (type)
        {
            case VIPDataType.CurrentVIPLevel:
                rData = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
                break;
            case VIPDataType.CurrentVIPExp:
                rData = Singleton<DataCenter>.Ins.m_PlayerData.VIPexp;
                break;
            case VIPDataType.CrystalNeedded:
                // Returns the next level's Crystal when that row exists (level 3 reads 320000004).
                // At the top level it falls back to the current row.
                if (Singleton<ConfigMG>.Ins.m_VipTable.GetConfig().ContainsKey(id + 1))
                {
                    rData = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(id+1).Crystal;
                }
                else
                {
                    rData = curVIPConfig.Crystal;
                }
                break;
            case VIPDataType.LuckyDrawFreeTimes:
                rData = curVIPConfig.Luckydrawforfree;
                break;
            case VIPDataType.ExcavationFreeTimeNormal:
                rData = curVIPConfig.CoolDown1;
                break;
            case VIPDataType.ExcavationFreeTimeSilver:
                rData = curVIPConfig.CoolDown2;
                break;
            case VIPDataType.ExcavationFreeTimeGold:
                rData = curVIPConfig.CoolDown3;
                break;
            case VIPDataType.BuyPhysicalTimes:
                rData = curVIPConfig.Buythephysicalnumber;
                break;
            case VIPDataType.MaxNumOfFriends:
                rData = curVIPConfig.Uppelimitoffriends;
                break;
            case VIPDataType.TeamFreeSlotNum:
                rData = curVIPConfig.Tavernposition;
                break;
            case VIPDataType.GemSyntSucRateIncreaseValue:
                rData = curVIPConfig.Gemsynthesis;
                break;
            case VIPDataType.GemMountCostReducePercent:
                rData = curVIPConfig.Removestones;
                break;
            case VIPDataType.TestFieldEnterTimes:
                rData = curVIPConfig.Testfield;
                break;
            case VIPDataType.ArenaFreeEnterTimes:
                rData = curVIPConfig.Thearena;
                break;
            case VIPDataType.RefiningElemetMultiple:
                rData = curVIPConfig.Refiningelements;
                break;
            case VIPDataType.BroadcastWhenEnterGame:
                rData = curVIPConfig.Fullscreenbroadcast;
                break;
            case VIPDataType.VIPGiftBagID:
                rData = curVIPConfig.VIPgiftbag;
                break;
            case VIPDataType.BraveMazeMaxEnterTimes:
                rData = curVIPConfig.Brave;
                break;

            case VIPDataType.EquipAutoStrenghenOpen:
                rData = curVIPConfig.EquipAutoStrenghenOpen;
                break;
            case VIPDataType.GemAutoSynthesisOpen:
                rData = curVIPConfig.GemAutoSynthesisOpen;
                break;
            case VIPDataType.TestFieldBuyTimes:
                rData = curVIPConfig.TestfieldBuy;
                break;
            case VIPDataType.BraveMazeMaxBuyTimes:
                rData = curVIPConfig.BraveBuy;
                break;
            case VIPDataType.DigGoldDayTime:
                rData = curVIPConfig.DigGoldDayTime;
                break;
            case VIPDataType.WorldBoosTimes:
                rData = curVIPConfig.WorldBoss;
                break;
            case VIPDataType.LevelMopupCD:
                rData = curVIPConfig.GuanQiaSaoDangCD;
                break;
            case VIPDataType.ArcadeOneKeyMopup:
                rData = curVIPConfig.YiJianSaoDang;
                break;
        }
        // Types not listed in the switch return 0.
        return rData;
    }
}
