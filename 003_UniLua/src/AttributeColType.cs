/// <summary>
/// A column of a hero's attribute table (RoleData.m_AttributeDatas), named by the kind of attribute it sums.
/// </summary>
public enum AttributeColType
{
    AttriColTotalValue = RoleAttributeDataType.Total
}
