/// <summary>
/// Nine data-update event kinds with implicit values 0 to 8; All_UpdateData is zero and the
/// default.
/// </summary>
public enum DataUpdateEventType
{
    All_UpdateData,
    Gold_UpdateData,
    StrengthenStone_DataUpdate,
    EvoluteStone_DataUpdate,
    fragment_DataUpdate,
    blueprint_DataUpdate,
    baptizeStone_DataUpdate,
    heroSoul_DataUpdate,
    BlanBadge_DataUpdate
}
