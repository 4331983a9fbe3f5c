/// <summary>
/// Six trigger kinds 0 to 5, with ProduceMonster as the zero default.
/// </summary>
public enum ETriggerType
{
    ProduceMonster,
    Dialog,
    Switch,
    Event,
    LevelBegin,
    Trap
}
