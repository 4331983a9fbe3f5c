/// <summary>
/// Activity kinds 0 to 10; None is zero, and Count equals 10, the number of members before it.
/// </summary>
public enum EActivityType
{
    None,
    FirstSpend,
    VIP,
    NewUser,
    Level,
    Lotter,
    Code,
    SevenDaysAward,
    Energy,
    MonthCard,
    Count
}
