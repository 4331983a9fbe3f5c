/*
 * Ends the gem-unmounting step. Hide_Activity fires for every reply, and a successful body is
 * loaded as one item before Gem_UnMounting_Finish reports its itemidx.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_UNEQUIP_GEM_Handler : IBaseMsgHandler
{
    public CP_UNEQUIP_GEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hide_Activity);
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK && _MsgBuffer != null)
        {
            ItemData_Response resp = SerializerFunc.Deserialize<ItemData_Response>(_MsgBuffer);
            // Items_Load_One_With_Srv is broadcast first, and only then does Gem_UnMounting_Finish
            // carry resp.itemidx.
            Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, resp);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Gem_UnMounting_Finish, resp.itemidx);
        }
        else
        {
            // Both failure codes and a success with no body end here with only a log line.
            UnityEngine.Debug.Log("CP_UNEQUIP_GEM_Handler srv return error: " + _usErrorcode);
        }
    }

}
