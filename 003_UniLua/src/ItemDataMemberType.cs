/// <summary>
/// Item data fields set explicitly to 1 to 3, so zero is unnamed.
/// </summary>
public enum ItemDataMemberType
{
    Level = 1,
    Quality = 2,
    Strengthen = 3
}
