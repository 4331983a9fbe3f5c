/// <summary>
/// Six money kinds 0 to 5, with Score as the zero default.
/// </summary>
public enum EMoneyType
{
    Score,
    EpicStone,
    LegendStone,
    Gold,
    Diamond,
    ColisumeCurrency
}
