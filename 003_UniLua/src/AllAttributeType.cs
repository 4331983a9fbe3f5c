/// <summary>
/// The kind of a skill target's result as the Lua affect functions return it. Attribute changes come
/// first; the trigger kinds follow from 100, so an attribute result is never taken for a trigger.
/// </summary>
public enum AllAttributeType
{
    TriggerBuff = 100,
    TrigerSkill,
    TriggerSceneBuff
}
