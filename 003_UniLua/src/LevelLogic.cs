/*
 * Turns level-start UI events into a switch to the level game state. Most start handlers build a
 * level dictionary through _PrepareLevelData, which checks bag space and energy and fills your own
 * team. They then add entries for their mode, switch state and post ChallengeAppointedLevel. An
 * ordinary level works differently: it needs currentLvSel from the Select_Level event, sends an
 * enter request and switches state only in the server callback. A reset shows a confirm alert,
 * sends a reset request and finishes when Level_Select_Reset_Level is broadcast, as
 * CP_TOWER_RESET_Handler does. Init subscribes the handlers and Dispose removes them.
 */
using System;
using System.Collections.Generic;
using Cmd;
using static EventMG;
using Net;
using UnityEngine;

public class LevelLogic
{
    /// <summary>
    /// Last level picked through Select_Level, and null after a blank-area click broadcasts null.
    /// OnStartOneLevel, SendLevelEnterRequest and the enter callback all dereference it, so a level
    /// must be selected first.
    /// </summary>
    private LevelInfo currentLvSel = null;
    /// <summary>
    /// Holds the prepared level data from the moment the enter request is sent until
    /// CP_ENTER_TOWER_CallBack passes it to the state switch on success.
    /// </summary>
    private Dictionary<int, object> oneLevelData = null;
    string _levelMsg;

    /// <summary>
    /// Subscribes ten handlers; Dispose removes the same ten event/handler pairs with the same type
    /// arguments.
    /// </summary>
    public void Init()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Level_Btn, OnStartOneLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Challenge_Level_Btn, _OnStartChallengeLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_Arena_Level_Btn, _OnStartArenaLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Start_Yuan_Zheng_Level_Btn, _OnStartYuanzhengLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Friend_Challange_Start, _OnStartFriendChallangeLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Arcade_Level, _OnStartArcadeLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Start_Guild_Boss_Level, _OnStartGuildBossLevel); 
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Start_World_Boss_Level_Btn, _OnStartWorldBossLevel);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Deputy_Level_Btn, OnDeputyOneLevel);
        Singleton<NotificationMG>.Ins.AddListener<LevelInfo, GameObject>(AllEvent.Select_Level, OnSelectLevel);
    }

    public void Dispose()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Level_Btn, OnStartOneLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Challenge_Level_Btn, _OnStartChallengeLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_Arena_Level_Btn, _OnStartArenaLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Arcade_Level, _OnStartArcadeLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Start_Guild_Boss_Level, _OnStartGuildBossLevel); 
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Start_World_Boss_Level_Btn, _OnStartWorldBossLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Start_Yuan_Zheng_Level_Btn, _OnStartYuanzhengLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Friend_Challange_Start, _OnStartFriendChallangeLevel);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Deputy_Level_Btn, OnDeputyOneLevel);
        Singleton<NotificationMG>.Ins.RemoveListener<LevelInfo, GameObject>(AllEvent.Select_Level, OnSelectLevel);
    }

    /// <summary>
    /// 设置进入关卡前的传递信息.
    /// </summary>
    /// <param name="str"></param>
    public void SetLevelLeaveMsg(string str)
    {
        _levelMsg = str;
    }

    #region Event Handling

    /// <summary>
    /// Only the LevelInfo is kept; the GameObject argument is ignored.
    /// </summary>
    private void OnSelectLevel(LevelInfo lvinfo, GameObject go)
    {
        currentLvSel = lvinfo;
    }


    /// <summary>
    /// The level id comes from the current world boss info. As in every handler here, a null from
    /// _PrepareLevelData means a resource check failed, so nothing is switched or posted.
    /// </summary>
    private void _OnStartWorldBossLevel()
    {
        int cfgid = DataCenter.Ins.m_WorldBossData.m_WorldBossInfo.toweridx;
        Dictionary<int, object> data = _PrepareLevelData(cfgid);
        if (data == null)
        {
            return;
        }
        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgid);
    }

    private void _OnStartGuildBossLevel(int level)
    {
        Dictionary<int, object> data = _PrepareLevelData(level);
        if (data == null)
        {
            return;
        }
        // Guild battle team setup gets the dictionary before the state switch, so the level state
        // receives whatever it adds.
        GuildBattleMG.Ins.InitTeamData(data);
        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, level);
    }

    private void _OnStartArcadeLevel(int levelConfig)
    {
        Dictionary<int, object> data = _PrepareLevelData(levelConfig);
        if (data == null)
        {
            return;
        }

        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, levelConfig);
    }

    private void _OnStartChallengeLevel()
    {
        // Fixed config id for this mode; the enemy team is taken from enemyPlayer.
        int cfgid = 130011001;

        Dictionary<int, object> data = _PrepareLevelData(cfgid);
        if (data == null)
        {
            return;
        }

        //敌人数据修改
        List<RoleData> testRole = new List<RoleData>();
        testRole = DataCenter.Ins.enemyPlayer.choosedRole;
        // Key 2 is not one _PrepareLevelData fills through DataRpyType here, so Add is used; Add
        // would throw if the key already existed.
        data.Add(2, testRole.ToArray());

        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgid);
    }

    private void _OnStartArenaLevel()
    {
        int cfgid = 130017001;
        Dictionary<int, object> data = _PrepareLevelData(cfgid);
        if (data == null)
        {
            return;
        }
        // InitTeamData must run first, because the next two lines read the first entry of the
        // enemy and self teams it prepares.
        ArenaMG.Ins.InitTeamData();
        data.Add(2, ArenaMG.Ins.m_EnemyTeam[0].ToArray());
        // The indexer sets or replaces key 1 without throwing, whereas Add on an existing key
        // would throw.
        data[1] = ArenaMG.Ins.m_SelfTeam[0].ToArray();

        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgid);
    }

    private void _OnStartYuanzhengLevel(int _levelId)
    {
        int cfgid = _levelId;
        Dictionary<int, object> data = _PrepareLevelData(cfgid);
        if (data == null)
        {
            return;
        }


        // Only enemies that YuanzhengMG still reports with HP above zero enter the fight.
        List<RoleData> alivelist = selectAliveEnemyHero(DataCenter.Ins.m_YuanzhengData.m_ChallengePlayer.choosedRole);
        data.Add(2, alivelist.ToArray());

        // Both YuanzhengMG calls work on the finished dictionary, after the enemy list is in
        // place.
        YuanzhengMG.Ins.setRoleDataHp(data, true);
        YuanzhengMG.Ins.InitTeamData(data);

        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgid);
    }

    private void _OnStartFriendChallangeLevel(int _levelId)
    {
        int cfgid = _levelId;
        Dictionary<int, object> data = _PrepareLevelData(cfgid);
        if (data == null)
        {
            return;
        }

        //敌人数据修改
        List<RoleData> testRole = new List<RoleData>();
        testRole = DataCenter.Ins.enemyPlayer.choosedRole;
        data.Add(2, testRole.ToArray());

        // The extra lose parameter is added only when the player is in a guild.
        if (DataCenter.Ins.m_GuildData.InGuild)
        {
            data.Add((int)LevelKeyType.KeyType_LoseCustomParam, "Friend_Level_In_Guild_Finish");
        }

        FriendMG.Ins.InitTeamData(data);
        GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, data);
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgid);
    }

    /// <summary>
    /// Keeps the input order and drops roles whose enemy HP is zero or less. For example, HP values
    /// 50, 0 and 10 keep the first and third roles. An empty list gives an empty result.
    /// </summary>
    private List<RoleData> selectAliveEnemyHero(List<RoleData> _roleDatas)
    {
        List<RoleData> alivelist = new List<RoleData>();
        foreach (RoleData roleDate in _roleDatas)
        {
            if (YuanzhengMG.Ins.getEnemyHeroHpById(roleDate._ConfigId) > 0)
            {
                alivelist.Add(roleDate);
            }
        }
        return alivelist;
    }

    public void OnDeputyOneLevel()
    {
    }

    /// <summary>
    /// Checks energy against the selected level's ItemNum, and the helper shows a box on shortfall.
    /// _PrepareLevelData then checks bag space and energy again before anything is sent.
    /// </summary>
    public void OnStartOneLevel()
    {
        if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
            ResourceType.ENERGY,
            Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).ItemNum))
        {
            return;
        }
        SendLevelEnterRequest();
    }

    /// <summary>
    /// On success it clears the try count, counts one more reset and sends the enter request again
    /// for the same level.
    /// </summary>
    private void OnLevelEnterTimeReset(bool issucc)
    {
        if (issucc)
        {
            currentLvSel.TriedTime = 0;
            currentLvSel.ResetTime++;
            SendLevelEnterRequest();
        }
    }

    /// <summary>
    /// The old dictionary is cleared before it is replaced. If preparation fails, oneLevelData
    /// stays null and no request is sent.
    /// </summary>
    private void SendLevelEnterRequest()
    {
        int cfgid = currentLvSel.ConfigId;
        if (oneLevelData != null)
        {
            oneLevelData.Clear();
        }
        oneLevelData = _PrepareLevelData(cfgid);
        if (oneLevelData == null)
        {
            return;
        }

        // The callback is registered before sending, so the reply finds a handler; the callback
        // removes itself when it runs.
        ProtocolEvent.AddFunc(NetProtocol.CP_ENTER_TOWER, CP_ENTER_TOWER_CallBack);

        TowerIdx_Request request = new TowerIdx_Request();
        request.toweridx = cfgid;
        PreventCheat.Ins.Reset();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.TowerIdx_Request>(NetProtocol.CP_ENTER_TOWER, request);
        // ChallengeAppointedLevel is posted when the request is sent, whatever the server later
        // answers.
        GameEvent.PostEvent(GameEventType.ChallengeAppointedLevel, cfgid);
    }

    public void CP_ENTER_TOWER_CallBack(object _Data)
    {
        // Removing itself first makes this a one-shot handler per request. The error code is the
        // first item of the event data.
        ProtocolEvent.DelFunc(NetProtocol.CP_ENTER_TOWER, CP_ENTER_TOWER_CallBack);
        ushort _usErrorcode = (ushort)EventData.First(_Data);
        if (_usErrorcode == NetError.Ret_Success)
        {
            // LastEnteredLevelID keeps the level only when it is not the topmost level reached and
            // its type is 1, 2 or 6; otherwise it is set to 0.
            if (currentLvSel.ConfigId != DataCenter.Ins.m_LevelData.topestLevelConfigId && (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).Type == 1 || Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).Type == 2 || Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).Type == 6))
            {
                DataCenter.Ins.m_LevelData.LastEnteredLevelID = currentLvSel.ConfigId;
            }
            else
            {
                DataCenter.Ins.m_LevelData.LastEnteredLevelID = 0;
            }

            GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, oneLevelData);
            // Energy is read before the change is broadcast, so MercenaryGroupLvUpLogic sees the
            // value from before this entry.
            MercenaryGroupLvUpLogic.beforeCurrentEnergy = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY);
            int cost = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(currentLvSel.ConfigId).ItemNum;
            // The broadcast amount is 30% of the level cost, rounded. For example, a cost of 12
            // gives 3.6, which rounds to 4, so Player_Energy_Change receives -4.
            int punishment = (int)UnityUtility.Round(cost * 0.3f, 0);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, -punishment);
        }
        else if (_usErrorcode == 11081)
        {
            // This specific code shows a fixed alert instead of logging an error.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100084), null, null);
        }
        else
        {
            Debug.LogError("Enter Level Server Return Error " + _usErrorcode);
        }
    }

    /// <summary>
    /// Returns null, after showing the resource box, if the bag check with amount 0 or the energy
    /// check for cfg.ItemNum fails. Otherwise it returns a new dictionary holding the level config,
    /// your team array and the mode. Callers add their own entries to it.
    /// </summary>
    private Dictionary<int, object> _PrepareLevelData(int cfgid)
    {
        LevelConfig cfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(cfgid);
        if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 0))
        {
            return null;
        }
        if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.ENERGY, cfg.ItemNum))
        {
            return null;
        }

        Dictionary<int, object> dictionary = new Dictionary<int, object>();
        dictionary.Add((int)DataRpyType.RT_LevelCfg, cfg);

        // 填充我方数据
        int teamCapacity = cfg.RoleNum;
        LevelConfig levelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(cfgid);

        List<RoleData> newTeamData = new List<RoleData>();
        List<RoleData> oldTeamData = new List<RoleData>();
        // The level type picks which stored chosen-role list the team is built from; unlisted
        // types use the player's main choice.
        switch (levelConfig.Type)
        {
            case (int)LevelMode.LEVEL_MODE_YUANZHENG:// 冒险
                oldTeamData = DataCenter.Ins.m_YuanzhengData.choosedRole;
                break;
            case (int)LevelMode.LEVEL_MODE_CHALLENGE:// 挑战
                oldTeamData = DataCenter.Ins.m_ChallengeData.choosedRole;
                break;
            case (int)LevelMode.LEVEL_MODE_ARCADE:// 活动
                oldTeamData = Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole;
                break;
            // Builds a new list: the player's roles first, then any helper roles. Each helper role
            // is changed in place: both ids are shifted by 9000 (config id 1001 becomes 10001) and
            // it is marked as not the player's. The helper data is then cleared, so it is used
            // only once.
            case (int)LevelMode.LEVEL_MODE_GUILD_BOSS:
                // 先加小号
                foreach (RoleData firstTeamRole in DataCenter.Ins.m_PlayerData.choosedRole)
                {
                    oldTeamData.Add(firstTeamRole);
                }

                // 再加援军
                if (DataCenter.Ins.m_GuildData.m_HelperData != null && DataCenter.Ins.m_GuildData.m_HelperData.choosedRole != null)
                {
                    foreach (RoleData secondTeamRole in DataCenter.Ins.m_GuildData.m_HelperData.choosedRole)
                    {
                        secondTeamRole._ConfigId = secondTeamRole._ConfigId + 9000;
                        secondTeamRole.heroID = secondTeamRole.heroID + 9000;
                        secondTeamRole._IsBelongMe = false;
                        oldTeamData.Add(secondTeamRole);
                    }
                    DataCenter.Ins.m_GuildData.m_HelperData = null;
                }
                teamCapacity = oldTeamData.Count;
                break;
            default:
                oldTeamData = DataCenter.Ins.m_PlayerData.choosedRole;
                break;
        }

        // Takes at most teamCapacity roles from the source list. For each one it prefers the
        // player's own RoleData with the same config id over the listed copy. For example, a
        // capacity of 5 with 3 chosen roles gives 3 entries, because the loop stops at the end of
        // the list.
        for (int i = 0; i < teamCapacity; ++i)
        {
            if (oldTeamData.Count > i)
            {
                if (DataCenter.Ins.m_PlayerData.m_RoleDatas.ContainsKey(oldTeamData[i]._ConfigId))
                {
                    RoleData putData = DataCenter.Ins.m_PlayerData.m_RoleDatas[oldTeamData[i]._ConfigId];
                    newTeamData.Add(putData);
                }
                else
                {
                    RoleData putData = oldTeamData[i];
                    newTeamData.Add(putData);
                }
            }
            else
            {
                break;
            }
        }

        dictionary.Add((int)DataRpyType.RT_SelfTeamData, newTeamData.ToArray());
        // The mode is the config type cast to LevelMode; the switch above matched the same value.
        dictionary.Add((int)DataRpyType.RT_GameMode, (LevelMode)cfg.Type);



        return dictionary;
    }

    /// <summary>
    /// The reset cost doubles with each earlier reset: ResetCost × 2^ResetTime. For example, a cost
    /// of 20 after 2 resets gives 80. The result listener is added before the alert, and cancelling
    /// removes it.
    /// </summary>
    public void resetOneLevel(int levelId, Action<bool> deleReset)
    {
        levelToReset = levelId;
        LevelInfo levelInfo = DataCenter.Ins.m_LevelData.levelInfos[levelToReset];
        LevelConfig cfgLevel = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelToReset);
        cost = (int)(cfgLevel.ResetCost * Math.Pow(2, levelInfo.ResetTime));
        _deleReset = deleReset;
        NotificationMG.Ins.AddListener<bool>(AllEvent.Level_Select_Reset_Level, _OnResetResult);
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000046, cost.ToString(), false, false), _OnResetBtnClicked, _OnRestCancelled);
    }

    /// <summary>
    /// Only unsubscribes; _deleReset is not called here.
    /// </summary>
    private void _OnRestCancelled()
    {
        NotificationMG.Ins.RemoveListener<bool>(AllEvent.Level_Select_Reset_Level, _OnResetResult);
    }

    /// <summary>
    /// The cost is computed again at click time from the current ResetTime. The request is sent
    /// only if the token check passes; otherwise the helper shows its box.
    /// </summary>
    private void _OnResetBtnClicked()
    {
        LevelInfo levelInfo = DataCenter.Ins.m_LevelData.levelInfos[levelToReset];
        LevelConfig cfgLevel = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelToReset);
        cost = (int)(cfgLevel.ResetCost * Math.Pow(2, levelInfo.ResetTime));
        if (GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
            ResourceType.TOKEN,
            cost))
        {
            Cmd.TowerIdx_Request request = new Cmd.TowerIdx_Request();
            request.toweridx = levelToReset;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.TowerIdx_Request>(NetProtocol.CP_TOWER_RESET, request);
        }
    }

    /// <summary>
    /// A one-shot handler. On success it updates the local counters and broadcasts the token loss
    /// using the last computed cost. The caller's callback is invoked once with the result and then
    /// cleared, whether the reset succeeded or failed.
    /// </summary>
    private void _OnResetResult(bool issucc)
    {
        NotificationMG.Ins.RemoveListener<bool>(AllEvent.Level_Select_Reset_Level, _OnResetResult);
        if (issucc)
        {
            LevelInfo levelInfo = DataCenter.Ins.m_LevelData.levelInfos[levelToReset];
            levelInfo.TriedTime = 0;
            levelInfo.ResetTime++;
            NotificationMG.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -cost);
        }
        if (_deleReset != null)
        {
            _deleReset(issucc);
            _deleReset = null;
        }
    }
    #endregion
    /// <summary>
    /// State for the reset in progress, shared by resetOneLevel, the alert buttons and
    /// _OnResetResult; a new reset overwrites it.
    /// </summary>
    Action<bool> _deleReset;
    int levelToReset;
    int cost;
}
