/// <summary>
/// Message handler taking an error code, a received buffer and an optional sent buffer.
/// </summary>
internal interface IBaseMsgHandler
{
    void HandleMsg(ushort _usErrorcode, byte[] _MsgBuff, byte[] _MsgSend = null);
}
