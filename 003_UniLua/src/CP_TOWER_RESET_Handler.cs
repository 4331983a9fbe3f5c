/*
 * Turns the server's answer to a tower reset into a local broadcast. On success it decodes the
 * sent request and raises Brave_Maze_Reset for two fixed tower indices, or
 * Level_Select_Reset_Level with true for any other index or a missing request. On failure it
 * raises Level_Select_Reset_Level with false and logs the code.
 */
using Cmd;
using Net;
using UnityEngine;

public class CP_TOWER_RESET_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        Cmd.TowerIdx_Request towerRequest = null;
        if (_MsgSend != null)
        {
            towerRequest = ProtoBuf.SerializerFunc.Deserialize<Cmd.TowerIdx_Request>(_MsgSend);
        }

        if (_usErrorcode == NetError.Ret_Success)
        {
            if (towerRequest != null && (towerRequest.toweridx == 130200001 || towerRequest.toweridx == 130200002))
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Brave_Maze_Reset, true);
            }
            else
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Level_Select_Reset_Level, true);
            }
        }
        else
        {
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Level_Select_Reset_Level, false);
            Debug.LogWarning("reset level server return error: " + _usErrorcode);
        }
    }
}
