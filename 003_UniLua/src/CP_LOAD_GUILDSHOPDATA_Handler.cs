/*
 * Reads a guild shop reply and hands it to the guild store logic with the flag false. A nonzero
 * error code, a null body or a missing GuildStoreLogic instance means the message is silently
 * dropped.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;

    public class CP_LOAD_GUILDSHOPDATA_Handler : IBaseMsgHandler
    {
        public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
        {
            if (_usErrorcode != 0)
            {
                return;
            }
            if (_MsgBuffer != null)
            {
                Cmd.GuildShop_Response response = SerializerFunc.Deserialize<Cmd.GuildShop_Response>(_MsgBuffer);
                if (GuildStoreLogic.s_Instance != null)
                {
                    GuildStoreLogic.s_Instance.OnReciveGuildShopData(response,false);
                }
            }
        }
    }
