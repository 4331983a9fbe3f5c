/// <summary>
/// Panel tags 0 to 7 with kNone last at 8, so the zero default is EquipStrengthen.
/// </summary>
public enum RolePanelTagType
{
    EquipStrengthen,
    RoleAttribute,
    RoleSkill,
    RoleUpStar,
    RoleEvolve,
    EquipEvolve,
    EquipReform,
    RoleLevelUp,
    kNone
}
