/*
 * Bridges Google Play in-app billing results into the game's payment flow by way of a single
 * persistent scene object. Purchase strings are split into order JSON, signature and order id,
 * saved to local payment storage, and sent to the main server as a CP_PLATFORM_PAY request. The
 * registered protocol handler then deletes the saved entry on a zero result code and hands an
 * EventData to the charge controller. checkThePay resends any saved entries that were never
 * confirmed, and SKU price details are cached in priceInfo for the charge controller.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;

public class GooglePlaySDKReceiver : MonoBehaviour
{

    /// <summary>
    /// Rebuilt from scratch on each non-empty SKU detail callback, so it holds only the latest
    /// price list.
    /// </summary>
    public static List<Dictionary<string, object>> priceInfo;

    private static GameObject playGameObject;

    private static bool initialized;

    private bool isSDKInitSuccess;

    private static GooglePlaySDKReceiver _instance;

    /// <summary>
    /// Holds the id of the order most recently sent to the server; the reply handler uses it to
    /// pick the stored entry to delete, so only the last send is tracked.
    /// </summary>
    private static string m_orderId = string.Empty;
    public static GooglePlaySDKReceiver Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GooglePlaySDKReceiver();
            }
            return _instance;
        }
    }

    /// <summary>
    /// The static flag makes repeat calls do nothing, and DontDestroyOnLoad keeps the object across
    /// scene loads so its protocol handler stays registered.
    /// </summary>
    public static void InitializeGameObjects()
    {

        if (initialized)
            return;

        playGameObject = new GameObject("GooglePlaySDKReceiver");
        playGameObject.AddComponent(typeof(GooglePlaySDKReceiver));
        DontDestroyOnLoad(playGameObject);

        initialized = true;
    }

    private void Awake()
    {
        // Registered here and removed in OnDestroy, so the handler lives exactly as long as the
        // component.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_PLATFORM_PAY, checkPayResultFirst);
    }

    private void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_PLATFORM_PAY, checkPayResultFirst); ;
    }

    public void initIabCallBack(string callBackStr)
    {
        // Only the exact string "1" counts as success; any other value, including empty, marks
        // init as failed.
        if (string.Compare(callBackStr, "1") == 0)
        {
            isSDKInitSuccess = true;
        }
        else
        {
            isSDKInitSuccess = false;
        }
    }

    /// <summary>
    /// Resends every order saved by sendToCheckPayFirst that no successful server reply has yet
    /// deleted; each entry carries the orderId, orderJson and signState keys written there.
    /// </summary>
    public void checkThePay()
    {

        Dictionary<string, object> _jsonDic = PlatformMG.Ins.m_PaymentDataMGInstance.payJson();

        if (_jsonDic.Count == 0)
        {
            DebugEx.Info("_jsonDic is null ! don't need check!");
            return;
        }

        foreach (string mykey in _jsonDic.Keys)
        {
            
            Debug.Log(string.Format("checkThePay key:{0}", mykey));
            Dictionary<string, object> dic = _jsonDic[mykey] as Dictionary<string, object>;
            Debug.Log(dic["orderId"].ToString());
            Debug.Log(dic["orderJson"].ToString());
            sendPlatformPay(dic["orderId"].ToString(), dic["orderJson"].ToString(), dic["signState"].ToString());

        }
    }


    public void getSkuDetailSuccess(string skuDetailInfo)
    {
        DebugEx.Info("getSkuDetail !!!success");
        if (skuDetailInfo.Length == 0)
        {
            DebugEx.Info("getSkuDetail failed!");
            return;
        }

        priceInfo = new List<Dictionary<string, object>>();

        // Each value of the top-level JSON object is taken as one product's detail dictionary; the
        // keys are discarded.
        Dictionary<string, object> dicJson = MiniJSON.Json.Deserialize(skuDetailInfo) as Dictionary<string, object>;

        foreach (Dictionary<string, object> objDic in dicJson.Values)
        {
            
            priceInfo.Add(objDic);
        }
        Singleton<GlobalMG>.Ins.m_ChargeController.setGooglePlaySDKPriceInto();
    }


    public void checkUnSuccessfulOrder(string orderInfo)
    {
        if (orderInfo == string.Empty)
        {
            DebugEx.Info("orderInfo is null!");
            return;
        }

        // Splitting on '}' strips the closing brace, which is then restored: "{\"a\":1}SIG}ID"
        // gives "{\"a\":1", "SIG", "ID", so the JSON becomes "{\"a\":1}".
        string[] unCommitedOrders = orderInfo.Split('}');
        string orderJsonStr = unCommitedOrders[0] + "}";
        string signatureStr = unCommitedOrders[1];
        string orderID = unCommitedOrders[2];

        sendToCheckPayFirst(orderID, orderJsonStr, signatureStr);
    }

    public void paySuccessful(string paySuccessfulInfo)
    {
        if (paySuccessfulInfo == string.Empty)
        {
            DebugEx.Info("paySuccessfulInfo is null");
            return;
        }

        string[] paySuccessfulOrders = paySuccessfulInfo.Split('}');
        string orderJsonStr = paySuccessfulOrders[0] + "}";
        string signatureStr = paySuccessfulOrders[1];
        string orderID = paySuccessfulOrders[2];

        sendToCheckPayFirst(orderID, orderJsonStr, signatureStr);
    }


    /// <summary>
    /// The order is saved before sending so that if no success reply arrives, checkThePay can
    /// resend it later.
    /// </summary>
    public void sendToCheckPayFirst(string orderId, string orderJson, string signState)
    {
        Debug.Log("orderId :" + orderId);
        Debug.Log("orderJson :" + orderJson);
        Debug.Log("signState :" + signState);

        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("orderId", orderId);
        dic.Add("orderJson", orderJson);
        dic.Add("signState", signState);
        PlatformMG.Ins.m_PaymentDataMGInstance.savePayJsonFile(orderId, dic);


        sendPlatformPay(orderId, orderJson, signState);
    }

    private void sendPlatformPay(string orderId, string orderJson, string signState)
    {
        // Overwritten on every send, including each pass of checkThePay's loop.
        m_orderId = orderId;
        MoreMessageSpin.Ins.Show();

        Cmd.BusinessPay_Request req = new Cmd.BusinessPay_Request();
        req.order = orderId;
        req.rep = orderJson;
        req.rep_sign = signState;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_PLATFORM_PAY, req);
    }

    private void checkPayResultFirst(object _data)
    {
        DebugEx.Info("checkPayResultFirst call back");
        // The first value of the reply is the result code; only zero counts as success.
        ushort method = (ushort)EventData.First(_data);

        if (method != 0)
        {
            DebugEx.Info("CP_PLATFORM_PAY errorcode :" + method);
            return;
        }
        string checkId = m_orderId;
        DebugEx.Info("check id :" + checkId);
        PlatformMG.Ins.m_PaymentDataMGInstance.DelDataByKey(checkId);

        EventData paySuccesseddata;
        // m_cooOrder is set by PurchaseAsyn; when present, its ProdPrice is parsed as a double and
        // sent with the Currency string.
        if (LibGooglePlaySDKInterface.m_cooOrder != null)
        {
            DebugEx.Info("dataEye start send Payment info!");
            paySuccesseddata = new EventData(checkId, double.Parse(LibGooglePlaySDKInterface.m_cooOrder["ProdPrice"].ToString()), LibGooglePlaySDKInterface.m_cooOrder["Currency"].ToString());
        }
        else
        {
            paySuccesseddata = new EventData(checkId);
        }
        checkPayResult(paySuccesseddata);


    }

    private void checkPayResult(object _data)
    {
        Singleton<GlobalMG>.Ins.m_ChargeController.PayResultCallBack(true, _data);
    }
}
