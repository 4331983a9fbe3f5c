using System.Collections.Generic;
using Cmd;

/// <summary>
/// Achievements by type, their progress counters, and which are finished and prized.
/// </summary>
public class AchievementControllerMG : IAchievementController
{
    private Dictionary<int, List<AchievementData>> m_Achievements = new Dictionary<int, List<AchievementData>>();
    private AchieveConditionDataStore m_ConditionStore = new AchieveConditionDataStore();
    private AchieveDetailData m_DetailData;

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
        m_DetailData = data;
        ReloadtAchievementDataStore();
    }

    public void ReloadtAchievementDataStore()
    {
        m_ConditionStore = new AchieveConditionDataStore();
    }

    public void UpdateAchievementData(List<AchieveData> list)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Achieve_Goal_Notice_Update);
    }

    public List<AchievementData> GetCurrentShowAchievementData()
    {
        List<AchievementData> show = new List<AchievementData>();
        foreach (List<AchievementData> list in m_Achievements.Values)
        {
            AchievementData next = list.Find(a => !a.hasPrized);
            if (next != null)
            {
                show.Add(next);
            }
        }
        return show;
    }

    public Dictionary<int, List<AchievementData>> GetCurrentAchievementDictionary()
    {
        return m_Achievements;
    }

    public void ChangePrizedAchievementData(int achieveid)
    {
        foreach (List<AchievementData> list in m_Achievements.Values)
        {
            AchievementData data = list.Find(a => a.id == achieveid);
            if (data != null)
            {
                data.hasPrized = true;
            }
        }
    }

    public void PopFinishedAchievement(AchieveList achieve_list)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopAchieveBox, MsgAlertType.kNone, null);
    }

    public int GetNotAwardAchievementNum()
    {
        int num = 0;
        foreach (List<AchievementData> list in m_Achievements.Values)
        {
            num += list.FindAll(a => a.hasFinished && !a.hasPrized).Count;
        }
        return num;
    }

    public AchieveConditionDataStore GetAchieveConditionDataStore()
    {
        return m_ConditionStore;
    }

    public void SetChallengeScore(int score)
    {
        m_ConditionStore.ChallengeScore = score;
    }
}
