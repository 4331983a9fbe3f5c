/*
 * Receives a player's team heroes and passes them to one of several consumers. The sent bytes are
 * read twice, once as RoleUid_Request and once as GetTeam_Request. A TT_ALL request, or the first
 * reply after setMark, fills the friend hero cache and broadcasts hero ids. Other replies go as
 * raw data to the Yuanzheng, Friend or GuildBoss listeners, chosen by m_BattlePreparedType.
 * Otherwise the handler builds the challenge opponent and requests its items with CP_ARENA_ITEMS.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Cmd;
using ProtoBuf;

public class CP_TEAM_HEROS_Handler : IBaseMsgHandler
{
    public CP_TEAM_HEROS_Handler()
    {
    }
    // 某些情况下需要防止看阵型异常的处理
    static private bool m_Mark = false;
    public static void setMark()
    {
        m_Mark = true;
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Both views come from the same _MsgSend bytes. request1 supplies the uid for cache keys
        // and the team event, and request supplies type and the uid of the challenge player.
        RoleUid_Request request1 = SerializerFunc.Deserialize<RoleUid_Request>(_MsgSend);
        GetTeam_Request request = SerializerFunc.Deserialize<GetTeam_Request>(_MsgSend);

        if (request.type == TeamType.TT_ALL || m_Mark == true)
        {
            // The flag is cleared at once, so a single setMark affects only one reply.
            m_Mark = false;
            if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK && _MsgBuffer != null)
            {
                HeroList_Response resp = SerializerFunc.Deserialize<HeroList_Response>(_MsgBuffer);

                List<int> heroList = new List<int>();

                foreach (Hero_Response response in resp.list)
                {
                    // Each hero id is listed even when its RoleData is already cached, so the
                    // broadcast list covers the whole team.
                    heroList.Add(response.herotid);

                    // 如果已存在，不重新创建
                    if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor.ContainsKey(response.herotid.ToString() + request1.uid.ToString()))
                        continue;

                    RoleData data = RoleDataMG.GetRoleDataForPlayer(response.herotid, response.herolv);
                    data._Level = response.herolv;
                    data.exptub = response.exptub;
                    data.heroID = response.herotid;
                    // An advlv of 0 leaves the evolve star as GetRoleDataForPlayer set it, while
                    // the challenge path below always calls SetEvoloveStar.
                    if (response.advlv != 0)
                    {
                        data.SetEvoloveStar(response.advlv);
                    }
                    data.SetQuality(response.quality, true);
                    data.expQuality = response.qualexp;
                    data._skillDatas.SetTalentSkillLevel(response.tid_1, response.lev_1);
                    data._skillDatas.SetTalentSkillLevel(response.tid_2, response.lev_2);
                    data._skillDatas.SetTalentSkillLevel(response.tid_3, response.lev_3);
                    data._skillDatas.SetTalentSkillLevel(response.tid_4, response.lev_4);
                    // The key is the hero id text followed by the uid text; for example, hero 12
                    // of player 345 is stored under "12345".
                    Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor.Add(response.herotid.ToString() + request1.uid.ToString(), data);
                }
                // The list is broadcast after the loop with the requester uid, and each listed
                // hero's RoleData sits in the cache under the same key.
                Singleton<NotificationMG>.Ins.Broadcast<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, request1.uid, heroList);
            }
            else if (_usErrorcode == ((ushort)SrvErrorCode.SEC_ROLE_NOT_FOUND))
            {
                // SEC_ROLE_NOT_FOUND still answers with an empty list; other failure codes send
                // nothing.
                List<int> heroList = new List<int>();
                Singleton<NotificationMG>.Ins.Broadcast<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, request1.uid, heroList);
            }

        }
        else
        {
            if (_usErrorcode == (ushort)SrvErrorCode.SEC_OK && _MsgBuffer != null)
            {
                // The three BattlePrepareType checks run in order, and each one returns after
                // passing the raw reply in an EventData, so the listener must deserialize it
                // itself.
                if
                (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Yuanzheng)
                {
                    EventData para = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                    Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, para);
                    return;
                }

                if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Friend)
                {
                    EventData para = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                    Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Friend_Get_Challange_Team, para);
                    return;
                }

                if(Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.GuildBoss)
                {
                    EventData para = new EventData(_usErrorcode, _MsgBuffer,_MsgSend);
                    Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Guild_Get_Helper, para);
                    return;
                }

                // This point is reached only when the preparation type is none of the three above;
                // the team then becomes the opponent stored in m_ChallengePlayer.
                HeroList_Response resp = SerializerFunc.Deserialize<HeroList_Response>(_MsgBuffer);
                PlayerData player = new PlayerData();
                HeroIdxList_Request request2 = new HeroIdxList_Request();
                player.PlayerId = request.uid;
                // The name comes from m_SimpleRoleInfo stored earlier, not from this reply, so
                // that role info must already be set when this reply arrives.
                player.PlayerName = Encoding.Default.GetString(Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.rolename);

                foreach (Hero_Response res in resp.list)
                {
                    // Null entries are skipped, so the rest of the team still loads.
                    if (res == null)
                    {
                        continue;
                    }
                    RoleData data = RoleDataMG.GetRoleDataForPlayer(res.herotid, res.herolv);
                    data._Level = res.herolv;
                    data._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(res.herotid).ImageIcon;
                    data.heroID = res.herotid;
                    data.SetQuality(res.quality, true);
                    data.expQuality = res.qualexp;
                    data.SetEvoloveStar(res.advlv);
                    data._skillDatas.SetTalentSkillLevel(res.tid_1, res.lev_1);
                    data._skillDatas.SetTalentSkillLevel(res.tid_2, res.lev_2);
                    data._skillDatas.SetTalentSkillLevel(res.tid_3, res.lev_3);
                    data._skillDatas.SetTalentSkillLevel(res.tid_4, res.lev_4);
                    DebugEx.Info("heroId :" + data.heroID + " talentId :" + res.tid_1 + ":" + res.lev_1);
                    DebugEx.Info("talentId :" + res.tid_2 + ":" + res.lev_2);
                    DebugEx.Info("talentId :" + res.tid_3 + ":" + res.lev_3);
                    DebugEx.Info("talentId :" + res.tid_4 + ":" + res.lev_4);
                    player.choosedRole.Add(data);

                    // Each kept hero adds one HeroIdx_Request with the opponent uid, so
                    // CP_ARENA_ITEMS asks for equipment for exactly the heroes added to
                    // choosedRole.
                    HeroIdx_Request p = new HeroIdx_Request();
                    p.uid = player.PlayerId;
                    p.herotid = res.herotid;

                    request2.list.Add(p);
                }
                Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer = player;
                // The opponent is stored on the challenge data before the items request is sent.
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ARENA_ITEMS, request2);

            }
        }
    }
}
