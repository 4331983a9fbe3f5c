/// <summary>
/// Busy message styles 0 to 4; Loading is zero and Hide is last.
/// </summary>
public enum NetBusyMsgStyle
{
    Loading,
    OverTime,
    ReConnect,
    NetException,
    Hide
}
