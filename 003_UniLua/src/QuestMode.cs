/// <summary>
/// Quest modes 0 to 5; Default is zero and Vitality is last.
/// </summary>
public enum QuestMode
{
    Default,
    Main,
    Sub,
    Daily,
    Activity,
    Vitality
}
