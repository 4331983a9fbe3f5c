/*
 * Acts as one shared store for the client's per-system model objects, reached through
 * Singleton<DataCenter>.Ins. initialize() builds most core models in a fixed order, while other
 * members are created by field initializers or assigned from outside. The choosedRole and
 * enemyPlayer properties store nothing themselves: they forward reads and writes to whichever mode
 * model is active, so callers can use one name for the current lineup and the current opponent.
 * InitRoleReponse copies the server's role reply into the login and player models and then starts
 * the system manager.
 */
using System.Collections.Generic;
using UnityEngine;
using Cmd;

public class DataCenter : Singleton<DataCenter>
{
    public GameLoginLogicData mGameLoginLogicData;
	public GameHeroEmployUiData mGameHeroEmployUiData;
	public GameRoleSystemUiData mGameRoleSystemUiData;
    public LocalDataMg mLocalDataMg;

    public int mCanHireHeroNum;
    public int currentAddedHeroNums = 0;

    //玩家自身数据
    public PlayerData m_PlayerData;

	public List<ShopHeroData> m_HasShopHerosList;

    //战斗数据
    public CombatData m_CombatData;

    // 闯关数据
    public LevelData m_LevelData;

    //聊天系统
    public ChatMsgData m_ChatMsgData;

    /// <summary>
    /// Picks the active mode in a fixed order: m_YuanzhengData, then m_ChallengeData, then the
    /// arcade data, then m_PlayerData; if more than one flag is set, the earliest wins. The checks
    /// dereference m_ChallengeData, which initialize() creates, so this needs initialize() to have
    /// run.
    /// </summary>
    public List<RoleData> choosedRole
    {
        get
        {
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                return Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole;
            }

            else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
            {
                return Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole;
            }

            else if( Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade)
            {
                return Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole;
            }

            else
            {
                return Singleton<DataCenter>.Ins.m_PlayerData.choosedRole;
            }
        }
        // Uses the same order as the getter, so while the flags stay unchanged the list written
        // here is the one the getter returns.
        set
        {
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole = value;
            }

            else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
            {
                Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole = value;
            }

            else if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade)
            {
                Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole = value;
            }

            else
            {
                Singleton<DataCenter>.Ins.m_PlayerData.choosedRole = value;
            }
        }
    }

    // 好友系统
    public FriendData m_FriendData;

    // 屠魔系统
    public BraveMazeData m_BraveMazeData;

	// 充值
	public List<ChargeData> m_ChargeList;
	public List<ChargeFirstData> m_ChargeFirstList;
	public List<int> m_ChargeIdList;
    public List<string> m_GPChargeIdList;


    // 任务数据
    public QuestRelevantData m_QuestRelevantData;
    public Dictionary<int, QuestData> m_QuestDatas;

    //新手引导数据
    public MainGuideData m_GuideData;

    //军团数据
    public GuildDataCenter m_GuildData;

    // 充值获得 充值币 的玩家当天累计获得的 充值币 数量。
    public int RechargeTokenTodayNums = 0;

    //挑战系统
    public ChallengeData m_ChallengeData;

    // 新手试练
    public NewbieTrainingLogicData m_NewbieTrainingLogicData;

    // 签到系统
    public Cmd.SignList m_SignListData;                 // 签到列表数据

    // 采矿场
    public Cmd.MshopData m_MshopData;
	public Cmd.AshopData m_AshopData;

    public ActivityNoticeDatas m_ActivityNoticeDatas;

    public Cmd.RealSkill_List m_RealSkill_List;

    // 竞技场
    public ColiseumData m_ColiseumData;
    // 活动列表页面用
	public List<Cmd.ActivityData> m_EndActivetyDatas = new List<Cmd.ActivityData>();
	public Dictionary<int, NewActivityConf> m_NewActivityData = new Dictionary<int, NewActivityConf>();
	public Dictionary<int, NewActivityState> m_unRewardNewActivityState = new Dictionary<int, NewActivityState>();
	public List<int> m_CompleteNewActivity = new List<int>();

	public Dictionary<int, Cmd.BusinessData_Response> m_BusinessDataList = new Dictionary<int, Cmd.BusinessData_Response>();
	//龙晶矿藏页面
	public AbyssMineUiData mAbyssMineUiData = new AbyssMineUiData();

    public List<Cmd.Log_Response> mLogItemList = new List<Cmd.Log_Response>();
    public List<Cmd.Email_Response> mEmailItemList = new List<Cmd.Email_Response>();
    public RankingUiData mRankingData = new RankingUiData();//it's modal value , because every time open ranking  need to sent messge to server

    //世界boss
	public WorldBossData m_WorldBossData = new WorldBossData();
    /// <summary>
    /// Created with the instance rather than in initialize(), so its flag and opponent can be read
    /// before initialize().
    /// </summary>
    public YuanzhengData m_YuanzhengData = new YuanzhengData();

    public bool ms_bFirstLoadBlessingData;//首次进游戏需要初始化祝福数据

	public Dictionary<ClientProtocol.RedPointType,bool> S2CRedPointMap = new Dictionary<ClientProtocol.RedPointType,bool>();

    public List<int> m_lstActiveHeadIconlist = new List<int>();
	public List<MercenaryHeadData>   m_lstHeroIconList=new List<MercenaryHeadData>();
    public BattlePrepareType m_BattlePreparedType;//for yuanzhen to change the fight message

    public MercenaryConfig m_NextOpendSystemData;

    /// <summary>
    /// Routes by m_BattlePreparedType: Yuanzheng goes to m_YuanzhengData, Friend to m_FriendData,
    /// and every other value to m_ChallengeData. m_BattlePreparedType must be set before the
    /// opponent is read or written, or the value lands in a different model.
    /// </summary>
    public PlayerData enemyPlayer
    {
        get
        {
            if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Yuanzheng)
            {
                return Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer;
            }

            else if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Friend)
            {
                return Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer;
            }

            else
            {
                return Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer;
            }
        }
        // Writes to the same model the getter reads for the current m_BattlePreparedType.
        set
        {          
            if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Yuanzheng)
            {
                Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer = value;
            }

            else if (Singleton<DataCenter>.Ins.m_BattlePreparedType == BattlePrepareType.Friend)
            {
                Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer = value;
            }

            else
            {
                Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer = value;
            }
        }
    }

    /// <summary>
    /// Needs initialize() first, since it writes into mGameLoginLogicData and m_PlayerData; the
    /// role name goes to both models so login and player data agree.
    /// </summary>
    public void InitRoleReponse(Cmd.Role_Reponse rd)
    {
        mGameLoginLogicData.loginInfo.role_Name = rd.rolename;
        m_PlayerData.PlayerName = rd.rolename;
        m_PlayerData.VIPLevel = rd.viplevel;
        m_PlayerData.VIPexp = rd.viptub;
        m_PlayerData._CorpsLevel = rd.mclevel;
        m_PlayerData._CorpsExp = rd.mctub;
        m_PlayerData._LastMainQuest = rd.lasttask;
        m_PlayerData.LevelMopupCDTimeStamp = rd.mopuptime;
        m_PlayerData.m_LastNewbies = rd.newbies;
        m_PlayerData.m_authcard = rd.authcard;
        m_PlayerData.m_authtime = rd.authtime;
        m_PlayerData.finalSkillId = rd.skillidx;
        m_PlayerData.finalSkillLv = rd.skilllv;
        m_PlayerData.renameCount = rd.rename_count;
        m_PlayerData.headIconID = rd.avatar;
        
        // Posted only after every field above is copied, so the new VIP level and experience are
        // already in m_PlayerData when this event is posted.
        EventMG.GameEvent.PostEvent(GameEventType.LoginVIPUser, null, null, EventHandleType.InUpdate);

        // Runs last, after the player model holds the server values.
        Singleton<SystemMG>.Ins.Init();
    }

    /// <summary>
    /// Must run before any method that reads these models. GameHeroEmployUiData and
    /// GameRoleSystemUiData read ConfigMG tables and Localization while initializing, so those have
    /// to be loaded first. Calling it again replaces every model it builds with a new one,
    /// discarding earlier data.
    /// </summary>
    public void initialize()
	{
        initializeLocalDataMg();
        initializeGameLoginLogicData();
		initializeRoleSystemUiData();
		initializeHeroEmployUiData();
        initializeGuildData();

        initializePlayerData();
        initializeLevelData();
        initializeChatMsgData();
        initializeFriendData();
        initializeChallengeData();
        InitializeQuestData();
        initializeColiseumData();
    }

    private void initializeLocalDataMg()
    {
        mLocalDataMg = new LocalDataMg();
        mLocalDataMg.initialize();
    }

    private void initializeGameLoginLogicData()
    {
        mGameLoginLogicData = new GameLoginLogicData();
        mGameLoginLogicData.Initialize();
    }

    private void initializeRoleSystemUiData()
    {
        mGameRoleSystemUiData = new GameRoleSystemUiData();
        mGameRoleSystemUiData.Initialize();
    }

    private void initializeHeroEmployUiData()
    {
        mGameHeroEmployUiData = new GameHeroEmployUiData();
        mGameHeroEmployUiData.Initialize();
    }

    void initializeGuildData()
    {
        m_GuildData = new GuildDataCenter();
        m_GuildData.Init();
    }

    void initializePlayerData()
    {
        m_PlayerData = new PlayerData();
        m_PlayerData.initialize();
    }

    void initializeLevelData()
    {
        m_LevelData = new LevelData();
        m_LevelData.initialize();
    }

    void initializeChatMsgData()
    {
        m_ChatMsgData = new ChatMsgData();
        m_ChatMsgData.initialize();
    }

    void initializeFriendData()
    {
        m_FriendData = new FriendData();
        m_FriendData.initialize();
    }

    /// <summary>
    /// Only constructed; unlike most models here it gets no initialize call.
    /// </summary>
    void initializeChallengeData()
    {
        m_ChallengeData = new ChallengeData();
    }

    private void initializeColiseumData()
    {
        m_ColiseumData = new ColiseumData();
    }

    /// <summary>
    /// The quest dictionary starts empty and is filled from outside.
    /// </summary>
    void InitializeQuestData()
    {
        m_QuestRelevantData = new QuestRelevantData();
        m_QuestDatas = new Dictionary<int, QuestData>();
    }



}
