using System.Collections;

/// <summary>
/// Asset bundles: the client carries its resources, so a preload has nothing to fetch.
/// </summary>
public class AssetBundleMG : BaseMonoMG<AssetBundleMG>
{
    public IEnumerator PreloadAssetBundle(string bundleName)
    {
        DebugEx.Info("AssetBundleMG: " + bundleName + " is carried by the client");
        yield return null;
    }
}
