/// <summary>
/// Alerts the client raises by itself; the value is the alert's message id.
/// </summary>
public enum ClientAlertType
{
    PopHeroExpFull = 210100120,
    PopNoneHeroExpSelect = 210100121
}
