/// <summary>
/// The URLs of the current platform's IPConfig row.
/// </summary>
public enum StringType
{
    ResUpdateURL,
    NewVersionURL,
    NoticeURL,
    ServiceMail,
    FacebookFanPage
}
