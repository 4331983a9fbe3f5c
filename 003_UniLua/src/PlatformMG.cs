using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The platform the client is built for, its SDK and the receipts of its purchases. The platform
/// string names the IPConfig row of the servers and links.
/// </summary>
public class PlatformMG : BaseMonoMG<PlatformMG>
{
    private const string kPlatformStr = "GooglePlay";

    public PaymentDataMG m_PaymentDataMGInstance;
    private PlatformBaseInterface m_Platform;

    public static string ReadPlatformStr()
    {
        return kPlatformStr;
    }

    public void IntializePlatformMG()
    {
        m_PaymentDataMGInstance = new PaymentDataMG();
        m_Platform = new LibGooglePlaySDKInterface();
    }

    public IEnumerator InitializePlatform()
    {
        m_Platform.InitializePlatform();
        yield return null;
    }

    /// <summary>
    /// Back from the background: receipts left unconfirmed while away are sent again.
    /// </summary>
    public IEnumerator EnterPause()
    {
        yield return null;
        GooglePlaySDKReceiver.Instance.checkThePay();
    }

    /// <summary>
    /// Asks the store for the details of the Google Play charge items the server listed.
    /// </summary>
    public IEnumerator GetSkuDetail()
    {
        yield return null;
        List<string> ids = Singleton<DataCenter>.Ins.m_GPChargeIdList;
        if (ids != null && ids.Count > 0)
        {
            m_Platform.GetSkuDetail(ids);
        }
    }

    public string GetNewVersionUrl()
    {
        IPConfigConfig config = Singleton<ConfigMG>.Ins.m_IPConfigTable.GetConfigByKey(kPlatformStr);
        return config == null ? null : config.NewVersionURL;
    }

    public void DownloadNewVersionApk(string url)
    {
        m_Platform.DownloadNewVersionApk(url);
    }
}
