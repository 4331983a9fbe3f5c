/// <summary>
/// Two classes, QuestConfig and QuestTable, neither declaring any members.
/// </summary>
public class QuestConfig {}

public class QuestTable {}
