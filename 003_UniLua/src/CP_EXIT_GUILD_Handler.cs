/*
 * Clears the client's own guild state after a successful exit-guild reply and logs any other code
 * at info level.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_EXIT_GUILD_Handler : IBaseMsgHandler
{
    public CP_EXIT_GUILD_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            // The stored guild data is reset first, and then ResetGuildRedShow runs on the same
            // guild data.
            Singleton<DataCenter>.Ins.m_GuildData.resetMyGuildData();

            Singleton<DataCenter>.Ins.m_GuildData.ResetGuildRedShow();
        }
        else
        {
            DebugEx.Info("CP_EXIT_GUILD_Handler error :" + _usErrorcode);
        }
    }
}
