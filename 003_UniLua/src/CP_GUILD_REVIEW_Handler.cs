/*
 * Processes the guild review reply. The original GuildReview_Request is rebuilt from the sent
 * bytes, and its uid and deal choose the entry that DelMyGuildApplyDataById removes. The last
 * argument is true on success and false when the guild is full.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_GUILD_REVIEW_Handler : IBaseMsgHandler
{
    public CP_GUILD_REVIEW_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK)
        {
            if (_MsgBuffer != null)
            {
                // _MsgSend must hold the bytes of the original request, because uid and deal come
                // only from there.
                GuildReview_Request request = SerializerFunc.Deserialize<GuildReview_Request>(_MsgSend);

                GuildMemberData resp = SerializerFunc.Deserialize<GuildMemberData>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_GuildData.DelMyGuildApplyDataById(request.uid, request.deal, true);


            }
            else
            {
                DebugEx.Info("CP_GUILD_REVIEW_Handler _MsgBuffer is null");
            }
        }else if (_usErrorcode == (ushort)SrvErrorCode.SEC_GUILD_NUM_LIMIT)
        {
            // For SEC_GUILD_NUM_LIMIT the popup is shown first, and then the entry is still
            // removed, with false as the last argument.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)MessageDataBase.MessageID.Guild_Team_Full));

            GuildReview_Request request = SerializerFunc.Deserialize<GuildReview_Request>(_MsgSend);

            Singleton<DataCenter>.Ins.m_GuildData.DelMyGuildApplyDataById(request.uid, request.deal, false);
        }
        else if (_usErrorcode == (ushort)SrvErrorCode.SEC_GUILD_REVIEW_USER_OTHERGUILD)
        {
            // For SEC_GUILD_REVIEW_USER_OTHERGUILD only the popup appears, and the pending entry
            // is left in place.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)MessageDataBase.MessageID.Guild_Has_Join_Failed));
        }
        else
        {
            DebugEx.Info("CP_GUILD_REVIEW_Handler error :" + _usErrorcode);
        }
    }
}
