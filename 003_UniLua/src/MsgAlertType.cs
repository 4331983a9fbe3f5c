/// <summary>
/// Alert kinds 0 to 2, with kNone as the zero default.
/// </summary>
public enum MsgAlertType
{
    kNone,
    kMsgFristAlert,
    kMsgSecondAlert
}
