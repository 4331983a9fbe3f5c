/// <summary>
/// A column of a hero's attribute table (RoleData.m_AttributeDatas) as the growth screens name it.
/// </summary>
public enum ObjectAttributeType
{
    BaseAttributes = RoleAttributeDataType.Basic
}
