/*
 * Finishes a friend PvP fight. The reward list is stored on the combat data, the configured item
 * is deducted when there are rewards, and the combat logic is told that the level result arrived.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_FRIEND_PVP_RESULT_Handler : IBaseMsgHandler
{
    public CP_FRIEND_PVP_RESULT_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer != null)
            {
                ItemList_Response resp = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_CombatData.rewardItem = resp.list;
                // The deduction takes the item id from the FriendFightItem setting and the count
                // from FriendFightNum, and it is skipped for an empty reward list.
                if(resp.list.Count > 0)
                {
                    int itemId = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightItem").Value;
                    int itemNum = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightNum").Value;
                    Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(itemId, itemNum);
                }
              
            }
            // This is sent on every success code, even one with no body, so the combat flow gets
            // its result signal either way.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result, 0, null, null);
        }
        else
        {
            DebugEx.Error("CP_FRIEND_PVP_RESULT_Handler: " + _usErrorcode);
        }
    }
}
