/*
 * Routes a guild list reply by what the sent GuildList_Request asked for. A single entry for the
 * player's own guild updates its detail, and a single entry for another guild opens
 * GuildDetailPanel. Anything else replaces the full guild list.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_LOAD_GUILDLIST_Handler : IBaseMsgHandler
{
    public CP_LOAD_GUILDLIST_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer !=null)
            {
                GuildList_Request request = SerializerFunc.Deserialize<GuildList_Request>(_MsgSend);
                GuildList resp = SerializerFunc.Deserialize<GuildList>(_MsgBuffer);

                // For example, idx equal to guildId with num 1 stores the detail, and a different
                // idx with num 1 opens the panel. A num of 5 goes to setTotalGuildListData for
                // either idx.
                if (request.idx == Singleton<DataCenter>.Ins.m_GuildData.guildId && request.num == 1)
                {
                    Singleton<DataCenter>.Ins.m_GuildData.setMyGuildDetailData(resp);
                }else if(request.idx != Singleton<DataCenter>.Ins.m_GuildData.guildId && request.num == 1)
                {
                    GameObject m_GameObject = UiFactory.Ins.ShowModalUI(UiPrefabName.GuildDetailPanel);

                    GuildDetailPanelLogic logic = m_GameObject.GetComponent<GuildDetailPanelLogic>();
                    logic.setData(resp,false);
                }
                else
                {
                    Singleton<DataCenter>.Ins.m_GuildData.setTotalGuildListData(resp);
                }
            }
            else
            {
                // An empty body still replaces the total list with an empty GuildList, even when
                // only one guild was asked for.
                GuildList resp = new GuildList();
                Singleton<DataCenter>.Ins.m_GuildData.setTotalGuildListData(resp);
                DebugEx.Info("CP_LOAD_GUILDLIST_Handler _MsgBuffer is null");
            }
        }
        else
        {
            DebugEx.Info("CP_LOAD_GUILDLIST_Handler error :" + _usErrorcode);
        }
    }
}
