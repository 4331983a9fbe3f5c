/*
 * Holds the achievement condition store and answers every achievement query with an empty list, an
 * empty dictionary or zero. Loading asks the main server for the activities. Receiving the
 * achievement data only swaps in a fresh store, an update only broadcasts the goal notice, and a
 * finished achievement only queues the achievement box alert.
 */
using System.Collections.Generic;
using Cmd;

/// <summary>
/// The achievements' progress counters; no achievement list is kept, so the queries find none.
/// </summary>
public class AchievementControllerMG : IAchievementController
{
    private AchieveConditionDataStore m_ConditionStore = new AchieveConditionDataStore();

    public static AchievementControllerMG Initialize()
    {
        return new AchievementControllerMG();
    }

    public void LoadAllAchievementFromSrv()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ACTIVITIES, null);
    }

    public void onInitAchievementDataReceived(AchieveDetailData data)
    {
        ReloadtAchievementDataStore();
    }

    public void ReloadtAchievementDataStore()
    {
        // The new store starts without the ChallengeScore that was set on the old one.
        m_ConditionStore = new AchieveConditionDataStore();
    }

    public void UpdateAchievementData(List<AchieveData> list)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Achieve_Goal_Notice_Update);
    }

    public List<AchievementData> GetCurrentShowAchievementData()
    {
        return new List<AchievementData>();
    }

    public Dictionary<int, List<AchievementData>> GetCurrentAchievementDictionary()
    {
        return new Dictionary<int, List<AchievementData>>();
    }

    public void ChangePrizedAchievementData(int achieveid)
    {
    }

    public void PopFinishedAchievement(AchieveList achieve_list)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopAchieveBox, MsgAlertType.kNone, null);
    }

    public int GetNotAwardAchievementNum()
    {
        return 0;
    }

    public AchieveConditionDataStore GetAchieveConditionDataStore()
    {
        // The live store is returned, so a caller that holds it keeps the old object after a
        // reload.
        return m_ConditionStore;
    }

    public void SetChallengeScore(int score)
    {
        m_ConditionStore.ChallengeScore = score;
    }
}
