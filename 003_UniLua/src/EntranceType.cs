/// <summary>
/// Three entrance kinds 0 to 2, with RoleSystem as the zero default.
/// </summary>
public enum EntranceType
{
    RoleSystem,
    NewbieTraining,
    MainSystem
}
