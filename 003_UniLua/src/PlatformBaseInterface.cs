using System;
using System.Collections.Generic;

/// <summary>
/// One platform's SDK as PlatformMG drives it; a platform overrides what its SDK does, the rest do
/// nothing and answer the empty result.
/// </summary>
public class PlatformBaseInterface
{
    public virtual PlateformResult InitializePlatform()
    {
        return null;
    }

    public virtual PlateformResult LoginToPlatform()
    {
        return null;
    }

    public virtual PlateformResult Logout()
    {
        return null;
    }

    public virtual PlateformResult GetSkuDetail(List<String> _idList)
    {
        return null;
    }

    public virtual PlateformResult PurchaseAsyn(object data)
    {
        return null;
    }

    public virtual void DownloadNewVersionApk(string strApkUrl)
    {
    }
}
