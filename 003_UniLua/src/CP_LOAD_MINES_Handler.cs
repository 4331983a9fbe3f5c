/*
 * Loads the mine state. An OK reply with a body copies the element count and the three time fields
 * into the shared mine UI data, then broadcasts Abyss_Mine_Load_Success. Empty or failed replies
 * change nothing and send no event.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;

public class CP_LOAD_MINES_Handler : IBaseMsgHandler
{
	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if(_MsgBuffer!=null)
            {
                Mine_Response ErrorResult = SerializerFunc.Deserialize<Mine_Response>(_MsgBuffer);
                Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum = ErrorResult.element;
                Singleton<DataCenter>.Ins.mAbyssMineUiData.gold1time = ErrorResult.gold1time;
                Singleton<DataCenter>.Ins.mAbyssMineUiData.gold10time = ErrorResult.gold10time;
                Singleton<DataCenter>.Ins.mAbyssMineUiData.tokentime = ErrorResult.tokentime;
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Abyss_Mine_Load_Success, true);
            }
        }
    }
}
