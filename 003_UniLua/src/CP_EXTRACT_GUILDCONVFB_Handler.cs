/*
 * Handles the reply to CP_EXTRACT_GUILDCONVFB: a zero code raises Network_Received_Level_result,
 * which the guild level logic turns into reward handling, and any nonzero code is only logged.
 */
using Cmd;
using UnityEngine;

public class CP_EXTRACT_GUILDCONVFB_Handler : IBaseMsgHandler
{
    public CP_EXTRACT_GUILDCONVFB_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result);
        }
        else
        {
            Debug.LogError("CP_EXTRACT_GUILDCONVFB server return error: " + _usErrorcode);
        }

    }
}
