/*
 * On a success code the buffer is deserialized as an Energy_Response and kept only in a local
 * variable; any other code is ignored.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_GUILD_ENERGY_Handler : IBaseMsgHandler
{
    public CP_GUILD_ENERGY_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            Energy_Response resp = SerializerFunc.Deserialize<Energy_Response>(_MsgBuffer);
        }
    }
}
