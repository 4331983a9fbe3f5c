/// <summary>
/// Two condition kinds: None is 0 and Rate is 1.
/// </summary>
public enum SkillConditionType
{
    None,
    Rate
}
