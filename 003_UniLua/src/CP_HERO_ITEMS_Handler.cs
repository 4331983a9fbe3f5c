/*
 * Handles the equipment list for one hero. The sent HeroIdx_Request tells whose hero was asked
 * for: the player's own items also update the item cache and equip state. Every reply with a body
 * reaches the friend-team and hero-equip events.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_HERO_ITEMS_Handler : IBaseMsgHandler
{
    public CP_HERO_ITEMS_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer != null)
            {
                HeroIdx_Request request = SerializerFunc.Deserialize<HeroIdx_Request>(_MsgSend);
                ItemList_Response resp = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);

                // 如果是自己的信息，同时更新数据缓存
                if (request.uid == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
                {
                    // For the player's own hero, the items are merged first through
                    // Items_Add_With_Srv, and then Role_Equip_Change names the hero by
                    // request.herotid.
                    Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Items_Add_With_Srv, resp);

                    Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Role_Equip_Change, request.herotid);
                }

                Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Friend_Recieve_Friend_Team_Member_Infor, resp);

                Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.On_Get_Hero_Equip_List, resp);
            }
        }else if (_usErrorcode == ((ushort)SrvErrorCode.SEC_ROLE_ITEM_NOT_FOUND))
        {
            
            // SEC_ROLE_ITEM_NOT_FOUND sends an empty list on the friend-team event only, so that
            // listener still gets an answer.
            ItemList_Response resp = new ItemList_Response();

            Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Friend_Recieve_Friend_Team_Member_Infor, resp);
        }
    }
}
