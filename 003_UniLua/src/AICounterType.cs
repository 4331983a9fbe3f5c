// 计数器类型: what a MonsterGlobalCounter counts: seconds (Points in ms), or (any other type) its own turns.
public enum AICounterType
{
    TimeCountDown,
    CastSkill
}
