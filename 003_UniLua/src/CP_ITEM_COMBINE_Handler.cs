using Cmd;
using Net;
using ProtoBuf;

/// <summary>
/// A combine the server made: the items it changed (the item made, the materials and gold spent)
/// go to the bag, then the combine screen shows the new counts.
/// </summary>
public class CP_ITEM_COMBINE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_MsgBuffer != null)
            {
                ItemList_Response items = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
                Singleton<NotificationMG>.Ins.Broadcast<ItemList_Response>(AllEvent.Items_Add_With_Srv, items);
            }
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Combine_Item_Finish);
        }
        else
        {
            DebugEx.Error("CP_ITEM_COMBINE_Handler return " + _usErrorcode);
        }
    }
}
