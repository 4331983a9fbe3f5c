/*
 * Reads a guild shop reply and hands it to the guild store logic with the flag true, which is its
 * only difference from the load handler. Error codes, null bodies and a missing instance are
 * dropped silently.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;

    public class CP_UPDATE_GUILDSHOP_Handler : IBaseMsgHandler
    {
        public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
        {
            if (_usErrorcode != 0)
            {
                return;
            }
            if (_MsgBuffer!=null)
            {
                Cmd.GuildShop_Response response = SerializerFunc.Deserialize<Cmd.GuildShop_Response>(_MsgBuffer);
                if (GuildStoreLogic.s_Instance != null)
                {
                    GuildStoreLogic.s_Instance.OnReciveGuildShopData(response, true);
                }
            }
        }
    }
