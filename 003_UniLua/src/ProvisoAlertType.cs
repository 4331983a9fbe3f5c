/// <summary>
/// Alert kinds 0 to 3, with kProvisoNoneAlert as zero.
/// </summary>
public enum ProvisoAlertType
{
    kProvisoNoneAlert,
    kProvisoOneAlert,
    kProvisoTwoAlert,
    kProvisoLogoutAlert
}
