/*
 * Drives the end of a guild boss fight by reacting to combat events. On a win, a failure or a
 * retreat it locks input, hides the UI and stops events, then after one second totals damage from
 * the combat actors and sends it through GuildBattleMG. Leaving the level skips the delay and
 * sends the totals at once. When Network_Received_Level_result arrives, it flags the returned info
 * and starts the reward flow in the base class.
 */
using UnityEngine;
using Cmd;

public class GuildLevelWinOrLostLogic : LevelWinOrLoseLogic {

    /// <summary>
    /// Cached on the first OnRecvEvent call; _StartBossCalc and _SendCalResult write to it, so an
    /// event must arrive before either runs.
    /// </summary>
    private CombatData combatData;

    public GuildLevelWinOrLostLogic() : base()
    {
    }

    public static GuildLevelWinOrLostLogic CreateLevelWinOrLoseBossLogic()
    {
        // Reuses a scene object with this exact name if one exists, but AddComponent still runs on
        // every call, so repeated calls put another component on the same object.
        GameObject logicgo = GameObject.Find("GuildLevelWinOrLostLogic");
        if (logicgo == null)
        {
            logicgo = new GameObject("GuildLevelWinOrLostLogic");
        }
        GuildLevelWinOrLostLogic logic = logicgo.AddComponent<GuildLevelWinOrLostLogic>();
        return logic;
    }

    void Start()
    {
        // Starts the countdown from the level's configured TimeLimit when Unity first runs the
        // component.
        DataCenter.Ins.m_CombatData.TimeCountDownInSec = DataCenter.Ins.m_CombatData.m_LevelConfig.TimeLimit;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (combatData == null)
        {
            combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            // 部队死亡
            case CombatEvent.Actor_Action_Die:
                // A death ends the fight only when GuildBattleMG reports Win; other deaths do
                // nothing here.
                if (Singleton<GuildBattleMG>.Ins.currentCombatState() == COMBATRESULT.Win)
                {
                    _StartBossCalc();
                }
                break;
            case CombatEvent.Exit_Level:
                // A string payload of "Retreat" starts the boss settlement, any other string does
                // nothing, and a null payload opens the victory panel instead.
                if (data != null)
                {
                    string type = (string)data;
                    if (type == "Retreat")
                    {
                        _StartBossCalc();
                    }
                }
                else
                {
                    UiFactory.Ins.ShowUI(UiPrefabName.ArcadeVictoryPanel, false, false, UIEffectType.None, true);
                }
                break;
            case CombatEvent.Network_Received_Level_result:
                isreturnedinfo = true;
                startReward();
                break;
            case CombatEvent.Level_Failed:
                _StartBossCalc();
                break;
            case CombatEvent.Leave_Level:
                // Leaving skips the one-second delay of _StartBossCalc and sends the damage totals
                // at once.
                DataCenter.Ins.m_CombatData.isEnd = true;
                _SendCalResult();
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        // Returns false for every event, including those handed to the base class.
        return false;
    }

    private void _StartBossCalc()
    {
        // isWon is set to true on every path that reaches here, including Level_Failed and
        // retreat.
        combatData.isWon = true;
        SendEventToCombat(CombatEvent.Role_Controller_Disable);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI);
        _StopAllEvent();
        // Invoke finds the method by its string name, so renaming _SendCalResult makes the delayed
        // call silently do nothing.
        Invoke("_SendCalResult", 1f);
    }

    private void _SendCalResult()
    {
        SendEventToCombat(CombatEvent.Role_Controller_Disable);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI);

        int myDamage = 0;
        int guildDamage = 0;
        System.Collections.Generic.Dictionary<string, int> otherDamage = new System.Collections.Generic.Dictionary<string, int>();
        // Each actor adds its absolute damage to myDamage once for every chosen role that shares
        // its config id. Separately, if it is on Camp_1 and has an owner name, it adds to that
        // owner's total and to guildDamage. Example: two Camp_1 actors owned by A with
        // _DamageValue -300 and 200 give otherDamage[A] = 500 and add 500 to guildDamage.
        foreach (ActorData data in DataCenter.Ins.m_CombatData.m_CombatActorDatas.Values)
        {
            foreach (RoleData roleData in DataCenter.Ins.m_PlayerData.choosedRole)
            {
                if (data._OriginDatas._ConfigId == roleData._ConfigId)
                {
                    myDamage += Mathf.Abs(data._DamageValue);
                }
            }
            if (data._Team == (int)GameCamp.Camp_1 && data._OriginDatas._OwnPlayerName != null)
            {
                int dam = Mathf.Abs(data._DamageValue);
                if (otherDamage.ContainsKey(data._OriginDatas._OwnPlayerName))
                {
                    otherDamage[data._OriginDatas._OwnPlayerName] += dam;
                }
                else
                {
                    otherDamage.Add(data._OriginDatas._OwnPlayerName, dam);
                }
                guildDamage += dam;
            }
        }
        DataCenter.Ins.m_GuildData.myDamage = Mathf.Abs(myDamage);
        DataCenter.Ins.m_GuildData.otherPlayerDamage = otherDamage;
        // The totals are stored in guild data before the request is sent.
        Singleton<GuildBattleMG>.Ins.sendBossCombatResultRequest(Mathf.Abs(myDamage), guildDamage);

        combatData.isWon = true;
    }
}
