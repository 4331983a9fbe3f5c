/*
 * Keeps the player's own team for a guild boss fight and runs the network exchanges around it.
 * InitTeamData fills m_SelfTeam, OnActorDie removes dead heroes and sets _bossCombatResult to Win
 * once the list is empty, and currentCombatState reads that result. The boss enter and result
 * requests each register a protocol handler before sending, and that handler removes itself when
 * the reply arrives. Picking a helper runs a three-step chain (role info, then fight team, then
 * item data), where each success handler starts the next request and the results are gathered in
 * DataCenter's guild data.
 */
using System;
using System.Text;
using System.Collections.Generic;
using ProtoBuf;
using Net;

public class GuildBattleMG : Singleton<GuildBattleMG> 
{
    /// <summary>
    /// Holds the live own-team heroes. Entries leave one at a time through OnActorDie, and
    /// ResetData clears the whole list.
    /// </summary>
    public List<RoleData> m_SelfTeam = new List<RoleData>();      //!< 自己的team
    /// <summary>
    /// Player id chosen in selectHelperById. getHelperTeamInfo reads it later to ask for that
    /// player's fight team, so it must stay set until the chain finishes.
    /// </summary>
    public int selectHelperId = 0;
	// ---------------------------------------------------------------------------------
	//	public
	// ---------------------------------------------------------------------------------

	public COMBATRESULT _bossCombatResult = COMBATRESULT.None;

    /// <summary>
    /// Expects key 1 of oneLevelData to hold a RoleData[]. A missing key throws
    /// KeyNotFoundException, and a value of another type becomes null through the as cast, so
    /// reading Length then throws.
    /// </summary>
    public void InitTeamData(Dictionary<int, System.Object> oneLevelData)
    {

        // Clears the previous team and result first, so calling this twice does not stack two
        // teams.
        ResetData();

        RoleData[] listSelf = oneLevelData[1] as RoleData[];

        for (int i = 0; i < listSelf.Length; i++)
        {
            this.m_SelfTeam.Add(listSelf[i]);
        }
    }

	public void OnActorDie( int targetid )
	{
        {
            int index = -1;

            // Scans from the end and keeps overwriting index, so the lowest matching position
            // wins. For example, heroIDs [5, 7, 5] with targetid 5 end with index 0, and only that
            // one entry is removed per call.
            for (int i = m_SelfTeam.Count - 1; i >= 0; i--)
            {
                if (m_SelfTeam[i].heroID == targetid)
                {
                    index = i;
                }
            }
            if ( index >= 0 )
            {
                m_SelfTeam.RemoveAt(index);
                index = -1;
            }

            // Also true when the list was already empty before the call, so a death report for an
            // empty team still sets Win.
            if( m_SelfTeam.Count <= 0 )
            {
                _bossCombatResult = COMBATRESULT.Win;
            }


        }
	}
	public COMBATRESULT currentCombatState()
	{
		return _bossCombatResult;
	}

    private void ResetData()
    {
        m_SelfTeam.Clear();
        _bossCombatResult = COMBATRESULT.None;
    }

    /// <summary>
    /// 进入公会副本战斗
    /// </summary>
    /// <param name="bossidx">  0：公会boss；1：野外boss</param>
    public void enterBossBattleRequest(int bossidx = 0)
    {
        // Registers the reply handler before sending so the reply always finds a listener;
        // enterBossBattleResponse unregisters it.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_GUILD_BOSS_ENTER, enterBossBattleResponse);

        Cmd.GuildBossEnter_Request requestData = new Cmd.GuildBossEnter_Request();

        requestData.bossidx = bossidx;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GUILD_BOSS_ENTER, requestData);
    }

    /// <summary>
    /// 结算
    /// </summary>
    public void sendBossCombatResultRequest(int damage, int otherDamage)
    {
        // Same register-then-send order as the enter request; sendBossCombatResultResponse removes
        // the handler again.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_GUILD_BOSS_RESULT, sendBossCombatResultResponse);

        Cmd.GuildBossResult_Request requestData = new Cmd.GuildBossResult_Request();

        requestData.my_damage = damage;
        requestData.other_player_damage = otherDamage;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GUILD_BOSS_RESULT, requestData);
    }

    private void enterBossBattleResponse(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_GUILD_BOSS_ENTER, enterBossBattleResponse);
        // The first element of the event payload is the server error code, and any nonzero value
        // counts as failure.
        ushort err = (ushort)EventData.First(_EventData);

        // On error the handler is already removed, so the method only logs and the start event is
        // not broadcast.
        if (err != 0)
        {
            DebugEx.Error("enterBossBattleResponse return error: " + err);
            return;
        }

        // Success only broadcasts the start event with a fixed integer argument; the listeners of
        // that event decide what follows.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Start_Guild_Boss_Level, 130022001);
    }

    private void sendBossCombatResultResponse(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_GUILD_BOSS_RESULT, sendBossCombatResultResponse);

        ushort err = (ushort)EventData.First(_EventData);

        if (err != 0)
        {
            DebugEx.Error("sendBossCombatResultResponse return error: " + err);
            return;
        }

        // The second payload element carries the serialized reward list. When it is null, the
        // rewardItem in m_CombatData keeps its old value.
        byte[] data = (byte[])EventData.Second(_EventData);

        if (data != null)
        {
            Cmd.ItemList_Response listResponse = data.Deserialize<Cmd.ItemList_Response>();
            Singleton<DataCenter>.Ins.m_CombatData.rewardItem = listResponse.list;
        }

        // Sent whether or not reward bytes arrived, but not on an error code, because that case
        // returns earlier.
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result);
    }

    /// <summary>
    /// 根据玩家的ID，获得一个玩家为自己出战的艺人
    /// </summary>
    public void selectHelperById(int playId)
    {
        // Marks the coming battle preparation as a guild boss one before the helper data loads.
        Singleton<DataCenter>.Ins.m_BattlePreparedType = BattlePrepareType.GuildBoss;

        selectHelperId = playId;
        {
            // Starts the chain: role info, then fight team, then equipment. Each later step is
            // triggered only from the previous step's success handler.
            getHelperRoleInforRequest(selectHelperId);
        }

    }

    /// <summary>
    /// 拉取某个玩家的基本信息
    /// </summary>
    /// <param name="playId"></param>
    private void getHelperRoleInforRequest(int playId)
    {
        // Listens on AllEvent.Guild_Get_Helper, the same event the team reply uses later. The
        // remove-then-add order in getHelperRoleInforResponse keeps the two handlers from being
        // attached at the same time.
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Guild_Get_Helper, getHelperRoleInforResponse);
        Cmd.RoleList_Request request = new Cmd.RoleList_Request();
        request.uids.Add(playId);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GET_ROLES, request);
    }

    /// <summary>
    /// 拉取某个玩家的基本信息-成功
    /// </summary>
    /// <param name="_EventData"></param>
    private void getHelperRoleInforResponse(object _EventData)
    {
        // Removed before getHelperTeamInfo adds its own listener on the same event, so the team
        // reply reaches only getHelperTeamInfoSuccess.
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Guild_Get_Helper, getHelperRoleInforResponse);
        // get proto data
        ushort err = (ushort)EventData.First(_EventData);
        if (err != 0)
        {
            // An error ends the helper chain silently: no team or item request follows.
            return;
        }

        byte[] data = (byte[])EventData.Second(_EventData);
        byte[] uidData = (byte[])EventData.Third(_EventData);
        if (data != null)
        {
            Cmd.RoleInfo_List listResponse = data.Deserialize<Cmd.RoleInfo_List>();
            // Only the first role entry is stored. If the list is empty, the old m_SimpleRoleInfo
            // stays and is used for the helper name in the next step.
            foreach (Cmd.SimpleRoleInfo roleInfos in listResponse.list)
            {
                Singleton<DataCenter>.Ins.m_GuildData.m_SimpleRoleInfo = roleInfos;
                break;
            }
            getHelperTeamInfo();
        }

    }

    /// <summary>
    /// 根据某个玩家的ID，获得他出战的艺人
    /// </summary>
    private void getHelperTeamInfo()
    {
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Guild_Get_Helper, getHelperTeamInfoSuccess);
        Cmd.GetTeam_Request getTeamRequest = new Cmd.GetTeam_Request();
        getTeamRequest.uid = selectHelperId;
        getTeamRequest.type = Cmd.TeamType.TYPE_FIGHT;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, getTeamRequest);
    }

    private void getHelperTeamInfoSuccess(object _Obj)
    {
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Guild_Get_Helper, getHelperTeamInfoSuccess);
        // The spinner is hidden before the error check, so it also goes away when the reply fails.
        MoreMessageSpin.Ins.Hide();
        ushort err = (ushort)EventData.First(_Obj);
        if (err != 0)
        {
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        byte[] requestData = (byte[])EventData.Third(_Obj);
        if (data != null)
        {
            // The helper's uid is read back from the echoed request bytes in the third payload
            // element, not from selectHelperId.
            Cmd.RoleUid_Request requestId = requestData.Deserialize<Cmd.RoleUid_Request>();
            Cmd.HeroList_Response listResponse = data.Deserialize<Cmd.HeroList_Response>();
            PlayerData helperPlayerData = new PlayerData();
            Cmd.HeroIdxList_Request itemRequest = new Cmd.HeroIdxList_Request();
            helperPlayerData.PlayerId = requestId.uid;
            // Depends on the role info stored by the previous step; the name bytes are decoded
            // with Encoding.Default.
            helperPlayerData.PlayerName = Encoding.Default.GetString(Singleton<DataCenter>.Ins.m_GuildData.m_SimpleRoleInfo.rolename);
            foreach (Cmd.Hero_Response heroResponse in listResponse.list)
            {
                // Null hero slots are skipped, so they get neither a RoleData nor an item request
                // entry.
                if (heroResponse == null)
                {
                    continue;
                }
                RoleData thisHero = RoleDataMG.GetRoleDataForPlayer(heroResponse.herotid, heroResponse.herolv);
                thisHero._Level = heroResponse.herolv;
                thisHero._OwnPlayerName = helperPlayerData.PlayerName;
                thisHero._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(heroResponse.herotid).ImageIcon;
                thisHero.heroID = heroResponse.herotid;
                thisHero.SetQuality(heroResponse.quality , true);
                thisHero.expQuality = heroResponse.qualexp;
                thisHero.SetEvoloveStar(heroResponse.advlv);

                thisHero._skillDatas.SetTalentSkillLevel(heroResponse.tid_1, heroResponse.lev_1);
                thisHero._skillDatas.SetTalentSkillLevel(heroResponse.tid_2, heroResponse.lev_2);
                thisHero._skillDatas.SetTalentSkillLevel(heroResponse.tid_3, heroResponse.lev_3);
                thisHero._skillDatas.SetTalentSkillLevel(heroResponse.tid_4, heroResponse.lev_4);
                helperPlayerData.choosedRole.Add(thisHero);
                // Each kept hero adds one (uid, herotid) pair, so the item request lists exactly
                // the heroes in choosedRole. For example, three non-null heroes give three
                // entries.
                Cmd.HeroIdx_Request itemData = new Cmd.HeroIdx_Request();
                itemData.uid = helperPlayerData.PlayerId;
                itemData.herotid = heroResponse.herotid;
                itemRequest.list.Add(itemData);
            }
            Singleton<DataCenter>.Ins.m_GuildData.m_HelperData = helperPlayerData;
            Singleton<DataCenter>.Ins.m_GuildData.mHeroIdxList_Request = itemRequest;
            // getHelperItemsInfo reads the request back from DataCenter, so it must run after the
            // two assignments above.
            getHelperItemsInfo();
        }
    }

    /// <summary>
    /// 根据某个玩家的ID，获得他出战的艺人的道具
    /// </summary>
    private void getHelperItemsInfo()
    {
        Cmd.HeroIdxList_Request itemRequest = Singleton<DataCenter>.Ins.m_GuildData.mHeroIdxList_Request;
        // Listens on Friend_Challange_Prepare, a different event from the one the two earlier
        // steps use.
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Friend_Challange_Prepare, getHelperItemsInfoSuccess);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ARENA_ITEMS, itemRequest);
    }

    private void getHelperItemsInfoSuccess(object _Obj)
    {
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Friend_Challange_Prepare, getHelperItemsInfoSuccess);
        ushort err = (ushort)EventData.First(_Obj);
        if (err != 0)
        {
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        byte[] requestData = (byte[])EventData.Third(_Obj);
        if (data != null)
        {
            Cmd.ItemList_Response itemList = data.Deserialize<Cmd.ItemList_Response>();
            // Items are matched to heroes by herotid against heroID. For example, heroes 101 and
            // 202 with items tagged 101, 101, 202 give hero 101 two items and hero 202 one.
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_GuildData.m_HelperData.choosedRole)
            {
                foreach (Cmd.ItemData_Response responseData in itemList.list)
                {
                    if (roleData.heroID == responseData.herotid)
                    {
                        roleData.equipList.list.Add(responseData);
                    }
                }
                // Runs for every helper hero, including ones that matched no item, so each hero
                // gets its equipment set up and its attributes computed.
                Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(roleData, roleData.equipList);
                roleData.CalculateHeroAttribute(roleData.equipList);
            }
        }
    }
}
