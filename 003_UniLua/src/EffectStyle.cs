/// <summary>
/// Two effect styles set explicitly to 1 and 2, so zero is unnamed.
/// </summary>
public enum EffectStyle
{
    Play_Effect_File_Bind_Object = 1,
    Play_Effect_File_Fly_Object = 2
}
