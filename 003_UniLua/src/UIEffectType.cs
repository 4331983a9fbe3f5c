/// <summary>
/// How a screen comes in or goes out; None opens and closes it with no effect and no sound.
/// </summary>
public enum UIEffectType
{
    None,
    SwitchOut,
    SwitchIn,
    PopOut
}
