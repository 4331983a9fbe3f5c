/// <summary>
/// Sixteen account kinds with implicit values 0 to 15; DC_Type9 holds 14 and DC_Type10 holds 15.
/// </summary>
public enum DCAccountType
{
    DC_Anonymous,
    DC_Registered,
    DC_SianWeibo,
    DC_QQ,
    DC_TencentWeibo,
    DC_ND91,
    IndonesiaSDK,
    HuaweiSDK,
    GooglePlaySDK,
    DorlezaSDK,
    FacebookIxvitixSDK,
    HuaweiMexicoSDK,
    CalleLorSDK,
    TelneNorSDK,
    DC_Type9,
    DC_Type10
}
