/// <summary>
/// The bundle version of the installed client.
/// </summary>
public static class CurrentBundleVersion
{
    public static readonly string version = UnityEngine.Application.version;
}
