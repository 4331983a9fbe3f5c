/*
 * Adapts the Facebook SDK to the platform interface: the public methods start SDK calls and
 * immediately return m_CurrentResult, before any asynchronous SDK callback has run. Login always
 * logs out first and then requests permissions. On success, LoginCallback packs the user id and
 * access token into EventData and hands them, with the current platform string, to the global
 * third-party login manager. Errors and cancellations are only logged.
 */
using UnityEngine;
using Facebook.MiniJSON;

public class LibFacebookIxvitixSDKInterface : PlatformBaseInterface
{

    public PlateformResult m_CurrentResult;


    protected string lastResponse = string.Empty;
    
    
    public override PlateformResult InitializePlatform()
    {
        CallFBInit();
        return m_CurrentResult;
    }

    public override PlateformResult LoginToPlatform()
    {
        // Logging out first means FB.Login starts without an earlier session.
        CallFBLogout();
        CallFBLogin();
        return m_CurrentResult;
    }

    public override PlateformResult Logout()
    {
        CallFBLogout();
        return m_CurrentResult;
    }
    
    /* -------------------
     *1.Init 初始化
     * --------------------*/
    private void CallFBInit()
    {
        FB.Init(OnInitComplete, OnHideUnity);
    }

    private void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
    }

    private void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }

    /* -------------------
    *2.Login 登录
    * --------------------*/
    private void CallFBLogin()
    {
        FB.Login("public_profile,email,user_friends", LoginCallback);
    }
    
    private void LoginCallback(FBResult result)
    {
        DebugEx.Info("LoginCallback!");

        // The checks run in order: an error comes first, then no session counts as a cancel, and
        // only then is the login passed on.
        if (result.Error != null)
        {
            DebugEx.Info("Error Response:" + result.Error);
        }
        else if (!FB.IsLoggedIn)
        {
            DebugEx.Info("Login cancelled by Player");
        }
        else
        {
            DebugEx.Info("Login was successful!");
           

            string accessToken = FB.AccessToken;
            string userId = FB.UserId;
            string appId = FB.AppId;
                
            // Only whether a token arrived is logged, never the token itself.
            Debug.Log("accessToken received:" + !string.IsNullOrEmpty(accessToken));
            Debug.Log("userId:"+userId);

            EventData data = new EventData(userId,accessToken);

            Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.Login_ThirdPlatform(PlatformMG.ReadPlatformStr(), data);
        }
    }
    /* -------------------
    *3.Log Out登出
    * --------------------*/
    private void CallFBLogout()
    {
        FB.Logout();
    }

   

}
