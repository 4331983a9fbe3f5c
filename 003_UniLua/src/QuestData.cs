/// <summary>
/// Defines quest progress: a state enum where 0 is in hand, per-quest data pairing config id,
/// progress value, logic and config, and a daily summary whose finished count broadcasts a quest
/// notice update on every set.
/// </summary>
public enum QuestState : int
{
    QUEST_IN_HAND = 0,
    QUEST_COMPLETE
}

public class QuestData//储存任务属性
{
    public int _ConfigID;
    public int _AchieveData;
    public EventLogic _Logic;
    public QuestState _QuestState;
    public QuestConfig _QuestConfig;
}



public class QuestRelevantData//储存任务有关信息
{
    public int _TotleDailyQuestNum;
    private int m_iFinishedDailyQuestNum = 0;
    public int _FinishedDailyQuestNum
    {
        get
        {
            return m_iFinishedDailyQuestNum;
        }
        set
        {
            m_iFinishedDailyQuestNum = value;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.Quest);
        }
    }
    public int _RefreshDailyQuestLeftTimes;
    public int _DailyVitalityNum = 0;
}
