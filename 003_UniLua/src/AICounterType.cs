/// <summary>
/// What a MonsterGlobalCounter counts: seconds (Points in ms), or (any other type) its own turns.
/// </summary>
public enum AICounterType
{
    TimeCountDown,
    CastSkill
}
