/*
 * Implements the platform interface for Google Play by calling methods on the current Android
 * Unity activity through AndroidJavaObject. InitializePlatform creates the receiver object and
 * fetches the activity, so it has to run before the SKU and purchase calls, which use m_activity
 * without a check. PurchaseAsyn stores the order dictionary in the static m_cooOrder, which the
 * receiver later reads for price and currency.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LibGooglePlaySDKInterface : PlatformBaseInterface
{
    public PlateformResult m_CurrentResult;

    private AndroidJavaObject m_activity = null;

    /// <summary>
    /// Shared with GooglePlaySDKReceiver, which reads its "ProdPrice" and "Currency" entries after
    /// a successful server reply.
    /// </summary>
    public static Dictionary<string, object> m_cooOrder;

    public LibGooglePlaySDKInterface()
    {

    }
    
    PlateformResult initAndroidEnv()
    {
        DebugEx.PDebug("GooglePlaySDKReceiver.InitializeGameObjects Start");
        // The receiver object is created before the Java helper is initialized.
        GooglePlaySDKReceiver.InitializeGameObjects();
        DebugEx.PDebug("GooglePlaySDKReceiver.InitializeGameObjects Finished");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        m_activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

        m_activity.Call("initIabHelper");
        DebugEx.PDebug("initAndroidEnv Finished");
        return m_CurrentResult;
    }

    
    public override PlateformResult InitializePlatform()
    {
        return initAndroidEnv();

    }

    public override PlateformResult GetSkuDetail(List<String> _idList)
    {
        String idString = String.Empty;

        // Ids are joined with '|' and the trailing separator is cut off: ["a","b"] gives "a|b|"
        // and then "a|b". At least one id is expected.
        for (int i = 0; i < _idList.Count; i++)
        {
            idString += _idList[i];
            idString += "|";
        }

        object[] paramArray = new object[]{
                idString.Substring(0, idString.Length - 1)
            };
        DebugEx.Info(idString);
        m_activity.Call("setSkuIdList", paramArray);

        return m_CurrentResult;
    }

    public override PlateformResult PurchaseAsyn(object data)
    {
        DebugEx.Info("PurchaseAsyn");


        if (data == null)
        {
            Debug.LogError("PurchaseAsyn data is null!");
            return m_CurrentResult;
        }
        Dictionary<string, object> dic = data as Dictionary<string, object>;
        // Kept statically so the reply handler can report this order's price after the server
        // confirms it.
        m_cooOrder = dic;

        string orderId = dic["OrderID"].ToString();
        string idString = dic["IDString"].ToString();

        
        DebugEx.Info("orderId:" + orderId);
        DebugEx.Info("sku:" + idString);

        // The Java IabPay method receives the SKU first and the order id second.
        object[] Paramarray = new object[2];
        
        Paramarray[0] = idString;
        Paramarray[1] = orderId;

        m_activity.Call("IabPay", Paramarray);

        return m_CurrentResult;
    }

    public override void DownloadNewVersionApk(string strApkUrl)
    {
        DebugEx.PDebug("DownloadNewVersionApk Start");
        // Does nothing if InitializePlatform has not yet set the activity.
        if (null != m_activity)
        {
            DebugEx.PDebug("DownloadNewVersionApk strApkUrl = " + strApkUrl);
            m_activity.Call("StartDownloadApkActivity", new object[] { strApkUrl });
            DebugEx.PDebug("DownloadNewVersionApk Finished");
        }
    }
}
