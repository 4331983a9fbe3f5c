/*
 * Chooses an IPConfig row by platform type and logs in with a third-party account.
 * Login_ThirdPlatform loads the row, then sends the main server a LoginPlatform request built from
 * the row's pid, the platform's user id and token, and the device id. The pid and URL getters read
 * whichever row was loaded last.
 */
using UnityEngine;

/// <summary>
/// The platform's pid and server addresses from its IPConfig row, and sign-in through a
/// third-party platform, whose user id and token log in to the account server.
/// </summary>
public class ThirdPlatformLoginMG : IThirdPlatformLoginController
{
    /// <summary>
    /// Null until SetPidAndSrvAdressInit runs; GetCurrentPid then gives an empty pid.
    /// </summary>
    private IPConfigConfig m_Config;

    public static ThirdPlatformLoginMG Initialize()
    {
        return new ThirdPlatformLoginMG();
    }

    public void ConnectNet()
    {
        DebugEx.Info("ThirdPlatformLoginMG: connect to " + m_Config.IPAddressLogin + ":" + m_Config.PlatformPortLogin);
        BaseMonoMG<NetMG>.Ins.setComeBackFromBackGround();
    }

    /// <summary>
    /// data is an EventData of the platform's user id and access token.
    /// </summary>
    public void Login_ThirdPlatform(string platformType, object data)
    {
        // Loads the row first, as the request's formid comes from it.
        SetPidAndSrvAdressInit(platformType);
        Cmd.LoginPlatform request = new Cmd.LoginPlatform();
        request.formid = GetCurrentPid();
        // The event data's first item is the platform user id, the second its access token.
        request.fromuid = (string)EventData.First(data);
        request.session = (string)EventData.Second(data);
        request.deviceid = SystemInfo.deviceUniqueIdentifier;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_LOGIN_ACCOUNT, request);
    }

    public void SetPidAndSrvAdressInit(string platformType)
    {
        m_Config = Singleton<ConfigMG>.Ins.m_IPConfigTable.GetConfigByKey(platformType);
    }

    public string GetCurrentPid()
    {
        return m_Config == null ? "" : m_Config.PID;
    }

    public LogicSrvInfo GetCurrentPidLoginSrv()
    {
        return Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo;
    }

    public LogicSrvInfo GetCurrentPidChatSrv()
    {
        // Same server info as the login getter gives.
        return Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo;
    }

    public string GetUrlByStringType(StringType type)
    {
        switch (type)
        {
            case StringType.ResUpdateURL:
                return m_Config.ResUpdateURL;
            case StringType.NewVersionURL:
                return m_Config.NewVersionURL;
            case StringType.NoticeURL:
                return m_Config.NoticeURL;
            case StringType.ServiceMail:
                return m_Config.ServiceMail;
            // FacebookFanPage and any other type end here.
            default:
                return m_Config.FacebookFanPage;
        }
    }

    public void Logout()
    {
        // A blank login info replaces the old one before the game returns to the login state.
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo = new LoginInfo();
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LOGIN_STATE);
    }
}
