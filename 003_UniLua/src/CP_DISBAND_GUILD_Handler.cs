/*
 * Accepts the guild-disband reply through the handler interface and takes no action for any code.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_DISBAND_GUILD_Handler : IBaseMsgHandler
{
    public CP_DISBAND_GUILD_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
    }
}
