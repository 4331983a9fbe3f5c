/*
 * Asks the main server for quests; when the reply arrives it unhooks its handler and broadcasts
 * Initialized_One_Sys. Release unhooks it as well, clears the stored quest data and zeroes
 * waitTakenDailyQuest.
 */
using Net;

/// <summary>
/// Quests: the load the main menu waits for, and the daily quests still being claimed.
/// </summary>
public class QuestMG
{
    public int waitTakenDailyQuest;

    public void Init()
    {
        waitTakenDailyQuest = 0;
    }

    public void QueryQuest()
    {
        // The handler is hooked before sending, so the reply cannot arrive unhandled.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_QUEST, OnQuestLoaded);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_QUEST, null);
    }

    private void OnQuestLoaded(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_QUEST, OnQuestLoaded);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
    }

    public void InitQuestList()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.QuestPanelUpdate);
    }

    public void Release()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_QUEST, OnQuestLoaded);
        Singleton<DataCenter>.Ins.m_QuestDatas.Clear();
        waitTakenDailyQuest = 0;
    }
}
