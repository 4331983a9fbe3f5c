/*
 * Handles the reply to a guild shop purchase. A non-null body is read as an item list and passed
 * to the guild store logic, and a nonzero error code is then reported as a failure, so one reply
 * can trigger both calls.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;

    public class CP_BUY_GUILDSHOPITEM_Handler : IBaseMsgHandler
    {
        public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
        {
            if (_MsgBuffer!=null)
            {
                Cmd.ItemList_Response response = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
                if (GuildStoreLogic.s_Instance != null)
                {
                    GuildStoreLogic.s_Instance.OnReciveBuyItemData(response);
                }
            }
            if (_usErrorcode != 0)
            {
                if (GuildStoreLogic.s_Instance != null)
                {
                    GuildStoreLogic.s_Instance.BuyItemFailed(_usErrorcode);
                }
            }

        }
    }
