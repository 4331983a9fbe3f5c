/// <summary>
/// The kind of a skill target's result as the Lua affect functions return it. Attribute changes come
/// first; the trigger kinds follow from 100, so an attribute result is never taken for a trigger.
/// </summary>
public enum AllAttributeType
{
    // The target's life goes up (a heal) or down (a hit) by the value.
    HP = 1,
    TriggerBuff = 100,
    TrigerSkill,
    TriggerSceneBuff
}
