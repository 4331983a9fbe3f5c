// 任务条件逻辑: a quest's logic.
public class EventLogic
{
}
