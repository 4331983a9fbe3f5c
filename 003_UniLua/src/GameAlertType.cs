/// <summary>
/// Alert kinds 0 to 7; kNone is zero and kPopOther is last at 7.
/// </summary>
public enum GameAlertType
{
    kNone,
    kPopNormal,
    kPopWithCombatEventData,
    kPopCombatUI,
    kPopAchieveBox,
    kPopObtainedBox,
    kPopFightChangedBox,
    kPopOther
}
