/// <summary>
/// Network event kinds 0 to 18; Default is zero, the begin and end steps come before the ErrorIn
/// kinds, and NetMsgError is last.
/// </summary>
public enum NetEventType
{
    Default,
    BeginConnect,
    BeginSend,
    BeginRecv,
    EndConnect,
    EndSend,
    EndRecv,
    ErrorInBeginConnect,
    ErrorInBeginSend,
    ErrorInBeginRecv,
    ErrorInParseDoMain,
    ErrorInEndConnect,
    ErrorInEndSend,
    ErrorInEndRecv,
    DisConnect,
    SaveSendMsg,
    ErrorOnSendNotRecv,
    NetMsgCmd,
    NetMsgError
}
