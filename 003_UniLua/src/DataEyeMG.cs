/*
 * Passes initialisation, exit, account login and type, payment and pre-login event calls through
 * static methods to DCAgent, DCAccount, DCVirtualCurrency and DCEvent, handing every argument on
 * unchanged; AllDataEyeEent holds one pre-login event id.
 */
using System.Collections.Generic;

/// <summary>
/// ///////data eye adapter
/// </summary>
public class AllDataEyeEent
{
    public AllDataEyeEent()
    {
    }

    //login
    public static string BEGIN_LOGIN_EVENT_GET_SRVLIST_FINISH = "GET_SRVLIST_FINISH";
}

/// <summary>
/// 官方SDK
/// </summary>
public class DataEyeMG : Singleton<DataEyeMG>
{
    public DataEyeMG()
    {
    }

    //agent
    public static void initWithAppIdAndChannelId(string appId, string channelId)
    {
        DCAgent.getInstance().initWithAppIdAndChannelId(appId, channelId);
    }

    public static void onKillProcessOrExit()
    {
        DCAgent.onKillProcessOrExit();
    }

    //account
    public static void DCAccountLogin(string accountId)
    {
        DCAccount.login(accountId);
    }

    /// <summary>
    /// This overload also passes a game server name on to DCAccount.login.
    /// </summary>
    public static void DCAccountLogin(string accountId, string gameServer)
    {
        DCAccount.login(accountId, gameServer);
    }

    public static void DCAccountSetAccountType(DCAccountType accountType)
    {
        DCAccount.setAccountType(accountType);
    }

    //pay-refund
    public static void DCVirtualCurrencyPaymentSuccess(string orderId, double currencyAmount, string currencyType, string paymentType)
    {
        DCVirtualCurrency.paymentSuccess(orderId, currencyAmount, currencyType, paymentType);
    }

    /// <summary>
    /// dictionary and duration default to null and 0, so a caller may pass only an event id; both
    /// values reach DCEvent.onEventBeforeLogin as given.
    /// </summary>
    public static void DCEventOnEventBeforeLogin(string eventId, Dictionary<string, string> dictionary = null, long duration = 0)
    {
        DCEvent.onEventBeforeLogin(eventId, dictionary, duration);
    }


}
