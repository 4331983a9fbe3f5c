/*
 * Holds the player's long-lived values, such as roles, items, corps level, VIP and arcade points,
 * plus a formatter for large numbers. The two arcade-point properties post a game event on every
 * assignment so that listeners refresh. initialize creates the combat data object and registers it
 * on the DataCenter singleton, so other code reads the same instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
#region{skip...}
/// <summary>
/// 玩家自己身上的一些长期属性
/// </summary>
public class PlayerData
{
    public int PlayerId;
    public string PlayerName;
    public Dictionary<int, RoleData> m_RoleDatas = new Dictionary<int, RoleData>();
    public List<RoleData> choosedRole = new List<RoleData>();
    public int hasLoadItemNum = 0;
    public Dictionary<int, ItemData> m_ItemDatas = new Dictionary<int, ItemData>();
    public float energyRecverResidualtime = 0;
    public int fightingCapacity;
    public int _CorpsLevel = 1;
    public int _CorpsExp = 0;
    public int _LastMainQuest = 0;
    /// <summary>
    /// 上一次玩家获得新手的时间信息
    /// </summary>
    public int m_LastNewbies = 0;
    public bool IsAutoMode = false;
    public int finalSkillId;
    public int finalSkillLv = 0;
    public int renameCount = 0;

    public int LevelMopupCDTimeStamp = 0;//关卡扫荡CD
    public int m_authcard = 0;
    public int m_authtime = 0;

    private int m_OwnArcdeScore = 0;
    public int ArcadeCredits = 0;
    public int VIPLevel = 0;
    public int VIPexp = 0;
    public Cmd.VIPData VipData;//vip等级
    public int headIconID = 0;
    public int OwnArcadePoint
    {
        get
        {
            return m_OwnArcdeScore;
        }
        set
        {
            // The event fires on every set, even when the value is unchanged.
            m_OwnArcdeScore = value;
            EventMG.GameEvent.PostEvent(GameEventType.OwnChallengePoint, null, null, EventHandleType.InUpdate);
        }
    }
    /// <summary>
    /// Starts at -10000 until first assigned; each assignment posts UseChallengePoint.
    /// </summary>
    private int m_ConmuseArcadePoint = -10000;
    public int ConmuseArcadePoint
    {
        get
        {
            return m_ConmuseArcadePoint;
        }
        set
        {
            m_ConmuseArcadePoint = value;
            EventMG.GameEvent.PostEvent(GameEventType.UseChallengePoint, null, null, EventHandleType.InUpdate);
        }
    }
    private CombatData combatData;

    public void serialization()
    {

    }

    public void initialize()
    {
        combatData = new CombatData();
        // DataCenter receives this same CombatData instance; calling initialize again replaces
        // both references with a new one.
        Singleton<DataCenter>.Ins.m_CombatData = combatData;
    }

    /// <summary>
    /// Splits num into units of 100000000 and 10000 with localized unit symbols, appending
    /// remainders without zero padding. Example: 123456789 gives 1, GoldSymbols_02, 2345,
    /// GoldSymbols_01, 6789; 10005 gives 1, GoldSymbols_01, 5; values below 10000, negatives
    /// included, return plain digits.
    /// </summary>
    public static string lessenNumber(int num)
    {
        string numStr = string.Empty;
        if (num >= 100000000)
        {
            numStr = (num / 100000000).ToString() + Localization.instance.Get("GoldSymbols_02");
            num = num % 100000000;
            if (num == 0)
            {
                return numStr;
            }
            else if (num >= 10000)
            {
                numStr += (num / 10000).ToString() + Localization.instance.Get("GoldSymbols_01");
                if (num % 10000 != 0)
                {
                    numStr += (num % 10000).ToString();
                }
            }
            else
            {
                // A remainder under 10000 is appended as plain digits, e.g. 100000500 gives 1,
                // GoldSymbols_02, 500.
                numStr += num.ToString();
            }
        }
        else if (num >= 10000)
        {
            numStr = (num / 10000).ToString() + Localization.instance.Get("GoldSymbols_01");
            if (num % 10000 != 0)
            {
                numStr += (num % 10000).ToString();
            }
        }
        else
        {
            return num.ToString();
        }
        return numStr;
    }

    private void feedTestDatas()
    {
    }
}
#endregion
