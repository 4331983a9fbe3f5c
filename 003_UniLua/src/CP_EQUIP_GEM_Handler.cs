/*
 * Ends the gem-mounting step by broadcasting Hide_Activity and then Gem_Mounting_Finish.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_EQUIP_GEM_Handler : IBaseMsgHandler
{
    public CP_EQUIP_GEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Both events fire for every error code, and the buffer is never read.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hide_Activity);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Gem_Mounting_Finish);
    }

}
