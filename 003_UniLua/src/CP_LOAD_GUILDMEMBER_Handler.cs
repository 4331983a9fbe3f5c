/*
 * Loads guild members. The guildidx in the sent GuildMemberList_Request decides where the list
 * goes: another guild's list is only broadcast, and the player's own list is stored through
 * setMyGuildMemberListData.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_LOAD_GUILDMEMBER_Handler : IBaseMsgHandler
{
    public CP_LOAD_GUILDMEMBER_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer != null)
            {
                // _MsgSend must carry the original request bytes, because the comparison with
                // guildId depends on them.
                GuildMemberList_Request request = SerializerFunc.Deserialize<GuildMemberList_Request>(_MsgSend);
                GuildMemberList resp = SerializerFunc.Deserialize<GuildMemberList>(_MsgBuffer);

                if (request.guildidx != Singleton<DataCenter>.Ins.m_GuildData.guildId)
                {
                    Singleton<NotificationMG>.Ins.Broadcast<System.Collections.Generic.List<GuildMemberData>>(AllEvent.Load_Other_Guild_Member_List_Success, resp.list);
                }
                else{
                    Singleton<DataCenter>.Ins.m_GuildData.setMyGuildMemberListData(resp);
                }
            }
            else
            {
                // An empty body changes neither the broadcast nor the stored list; it is only
                // logged.
                DebugEx.Info("CP_LOAD_GUILDMEMBER_Handler _MsgBuffer is null");
            }
        }
        else
        {
           DebugEx.Info("CP_LOAD_GUILDMEMBER_Handler error :" + _usErrorcode);
        }
    }
}
