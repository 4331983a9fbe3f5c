/// <summary>
/// Item sub types (ItemConfig.SubType) the donate rows tell apart: a normal and a super item.
/// </summary>
public enum EItemSubType
{
    None,
    NomalItem,
    SuperItem
}
