// Stand-in for the DataEye analytics SDK (DCAgent, DCAccount, DCVirtualCurrency, DCEvent): nothing is sent; each call
// is recorded as it was told (DCAgent.Told) and logged.
using System.Collections.Generic;
using UnityEngine;

public class DCAgent
{
    private static readonly DCAgent s_Ins = new DCAgent();

    /// <summary>
    /// What the game told the analytics, oldest first: the call and its values.
    /// </summary>
    public static readonly List<string> Told = new List<string>();

    public static DCAgent getInstance()
    {
        return s_Ins;
    }

    public void initWithAppIdAndChannelId(string appId, string channelId)
    {
        Record("initWithAppIdAndChannelId", appId, channelId);
    }

    public static void onKillProcessOrExit()
    {
        Record("onKillProcessOrExit");
    }

    internal static void Record(string call, params object[] values)
    {
        string told = call + "(" + string.Join(", ", values) + ")";
        Told.Add(told);
        Debug.Log("DataEye: " + told);
    }
}

public class DCAccount
{
    public static void login(string accountId)
    {
        DCAgent.Record("login", accountId);
    }

    public static void login(string accountId, string gameServer)
    {
        DCAgent.Record("login", accountId, gameServer);
    }

    // The account types are the game's enum; the SDK keeps the value's name.
    public static void setAccountType(System.Enum accountType)
    {
        DCAgent.Record("setAccountType", accountType);
    }
}

public class DCVirtualCurrency
{
    public static void paymentSuccess(string orderId, double currencyAmount, string currencyType, string paymentType)
    {
        DCAgent.Record("paymentSuccess", orderId, currencyAmount, currencyType, paymentType);
    }
}

public class DCEvent
{
    public static void onEventBeforeLogin(string eventId, Dictionary<string, string> dictionary, long duration)
    {
        List<string> pairs = new List<string>();
        if (dictionary != null)
        {
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                pairs.Add(pair.Key + "=" + pair.Value);
            }
        }
        DCAgent.Record("onEventBeforeLogin", eventId, "{" + string.Join(", ", pairs) + "}", duration);
    }
}
