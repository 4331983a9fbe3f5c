/*
 * Reacts to the add-friend reply: a success code broadcasts Friend_Add_Success with no payload,
 * and any other code goes only to the Unity error log.
 */
using UnityEngine;

public class CP_ADD_FRIEND_Handler : IBaseMsgHandler
{
    public CP_ADD_FRIEND_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Add_Success);
        }
        else
        {
            Debug.LogError("Add friend server return error: " + _usErrorcode);
        }
    }
}
