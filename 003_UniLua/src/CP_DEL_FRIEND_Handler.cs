/*
 * Reacts to the delete-friend reply by broadcasting Friend_Del_Success on a success code; any
 * other code goes only to the Unity error log, and the buffer is never read.
 */
using UnityEngine;

public class CP_DEL_FRIEND_Handler : IBaseMsgHandler
{
    public CP_DEL_FRIEND_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Del_Success);
        }
        else
        {
            Debug.LogError("Delete friend server return error: " + _usErrorcode);
        }
    }
}
