/// <summary>
/// Quest states 0 to 4, from Locked through Rewarded in declaration order.
/// </summary>
public enum QuestState
{
    Locked,
    Active,
    Process,
    Achieve,
    Rewarded
}
