/*
 * Handles the item replies for loading, selling and consuming. The load broadcasts the server's
 * full item list and then Initialized_One_Sys. Sell only broadcasts success. Consume broadcasts
 * each returned item, shows awards when the original request is known, and deducts the consumed
 * items from local play data. A failed consume logs the player out.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;
using System.Collections.Generic;

public class CP_LOAD_ITEM_Handler : IBaseMsgHandler
{
	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            // Initialized_One_Sys is broadcast even when there is no item payload, so anything
            // waiting for that signal is released in both cases.
            if (_MsgBuffer == null)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
                return;
            }

            ItemList_Response _ItemList_Response = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<ItemList_Response>(AllEvent.Items_Load_With_Srv, _ItemList_Response);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
        }
	}
}

public class CP_SELL_ITEM_Handler : IBaseMsgHandler
{
	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Sell_Bag_Item_Success);
        }
	}
}

public class CP_CONSUME_ITEM_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            // The request bytes are optional. Without them, only the reply's items are applied,
            // and no award display or local deduction happens.
            Cmd.ConsumeItem_Request cConsumeItem_Request = null;
            if (_MsgSend != null)
            {
                cConsumeItem_Request = SerializerFunc.Deserialize<Cmd.ConsumeItem_Request>(_MsgSend);
            }

            if (_MsgBuffer != null)
            {
                ItemList_Response itemList = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
                NotificationMG g__NotificationMG = Singleton<NotificationMG>.Ins;
                List<int> TempItemIdList = new List<int>();
                TempItemIdList.Clear();

                foreach (Cmd.ItemData_Response _itenData in itemList.list)
                {
                    g__NotificationMG.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, _itenData);
                    TempItemIdList.Add(_itenData.itemidx);
                }

                // The box-open event and award popup need both a reply body and the original
                // request.
                if (null != cConsumeItem_Request)
                {
                    g__NotificationMG.Broadcast<ItemList_Response, bool>(AllEvent.Use_Item_Box_Success, itemList, true);
                    Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(itemList.list);
                }
            }
            else
            {
                NotificationMG g__NotificationMG = Singleton<NotificationMG>.Ins;
                // A reply without items reports a plain bag-item use, with 0 as the argument.
                g__NotificationMG.Broadcast<int>(AllEvent.Use_Bag_Item_Success, 0);
            }

            // Local deduction uses the requested itemidx and itemnum. It runs after the reply's
            // items have been broadcast, whether or not the reply had a body.
            if (null != cConsumeItem_Request)
            {
                GlobalMG g__GlobalMG = Singleton<GlobalMG>.Ins;
                g__GlobalMG.m_PlayDataController.UseItem(cConsumeItem_Request.itemidx, cConsumeItem_Request.itemnum);
                g__GlobalMG.m_PlayDataController.DeleteItemFromItemID(cConsumeItem_Request.itemidx, cConsumeItem_Request.itemnum);

            }
        }
        else
        {
            // Any failure code is logged and ends the session through Logout with a message ID.
            DebugEx.Error("Open_Chest" + _usErrorcode);
            SetPanelLogic.Logout(210100074);
        }
    }
}
