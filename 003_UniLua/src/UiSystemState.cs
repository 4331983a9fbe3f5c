/// <summary>
/// Which screen system the player is in; None is 0 and is the default.
/// </summary>
public enum UiSystemState
{
    None,
    RoleSystem,
    ShowItem
}
