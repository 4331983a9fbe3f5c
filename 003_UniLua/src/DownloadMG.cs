using System.Collections;

/// <summary>
/// Downloads of the config database and asset bundles. The client ships ConfigDB in its
/// streaming assets and carries its resources, so there is nothing newer to fetch.
/// </summary>
public class DownloadMG : BaseMonoMG<DownloadMG>
{
    private bool m_IsConfigDown;

    public void UpdateConfigDB()
    {
        DebugEx.Info("DownloadMG: ConfigDB ships in the streaming assets");
        m_IsConfigDown = true;
    }

    public bool getIsConfigDown()
    {
        return m_IsConfigDown;
    }

    public IEnumerator UpdateAssetBundles()
    {
        yield return null;
    }
}
