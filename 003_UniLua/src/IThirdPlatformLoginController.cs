/// <summary>
/// Third-platform login contract keyed by a platform type string, returning LogicSrvInfo for the
/// login and chat servers.
/// </summary>
public interface IThirdPlatformLoginController
{
    void ConnectNet();
    void Login_ThirdPlatform(string platformType, object data);
    void SetPidAndSrvAdressInit(string platformType);
    string GetCurrentPid();
    LogicSrvInfo GetCurrentPidLoginSrv();
    LogicSrvInfo GetCurrentPidChatSrv();
    string GetUrlByStringType(StringType type);
    void Logout();
}
