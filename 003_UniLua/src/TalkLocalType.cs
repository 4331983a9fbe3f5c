/// <summary>
/// Chat channels.
/// </summary>
public enum TalkLocalType
{
    Talk_Local_None,
    Talk_Local_Public,
    Talk_Local_Guild,
    Talk_Local_World,
}
