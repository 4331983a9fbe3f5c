/// <summary>
/// Holds one instance of each configuration table class in a single object derived from
/// Singleton&lt;ConfigMG&gt;, so the rest of the program can reach any table through one shared
/// manager. The constructor runs initializeSingleton, which assigns a new table object to every
/// public field. Table classes such as CrusadeShopTable, DailyQuestTable and DigGoldCritTable read
/// nothing when constructed. Each keeps its dictionary null until its first GetConfig or
/// GetConfigByKey call, then fills it from the ConfigDB table of the matching name through
/// Singleton&lt;DataBaseMG&gt;.Ins. Building the manager is therefore cheap, and database reads
/// happen per table, on demand.
/// </summary>
class ConfigMG : Singleton<ConfigMG>
{
	/// <summary>
	/// Every field here is public and writable, and has a matching assignment in
	/// initializeSingleton in the same order. A field added here without that assignment stays
	/// null, and code calling a method on it would get a NullReferenceException.
	/// </summary>
	public ActionEventFormulaTable m_ActionEventFormulaTable;
	public ActiveSkillTable m_ActiveSkillTable;
	public ActivityTable m_ActivityTable;
	public ActorAdvancedTable m_ActorAdvancedTable;
	public ActorAttributeTable m_ActorAttributeTable;
	public ActorCommonTable m_ActorCommonTable;
	public ActorExpTable m_ActorExpTable;
	public ActorSkillTable m_ActorSkillTable;
	public ActorTable m_ActorTable;
	public AdvancedNewTable m_AdvancedNewTable;
	public AdvancedTable m_AdvancedTable;
	public AffectTable m_AffectTable;
	public ArenaTable m_ArenaTable;
	public AvatarEquipmentTable m_AvatarEquipmentTable;
	public BraveTable m_BraveTable;
	public BuffStateAddFormulaTable m_BuffStateAddFormulaTable;
	public BundleContentTable m_BundleContentTable;
	public BundleDependencyTable m_BundleDependencyTable;
	public ButtonGuideTable m_ButtonGuideTable;
	public CdkeyTable m_CdkeyTable;
	public ClickGuideTable m_ClickGuideTable;
	public ConcordNumericalTable m_ConcordNumericalTable;
	public ConcordTable m_ConcordTable;
	/// <summary>
	/// CrusadeShopTable maps each row's ID to a CrusadeShopConfig holding ItemID, ItemNum,
	/// CurrencyType and Price. For example, the first m_CrusadeShopTable.GetConfigByKey(5) builds
	/// the whole dictionary from the CrusadeShop table and then looks up 5, and later calls only
	/// look up. An ID absent from the table is logged and answered with null rather than an
	/// exception, so callers must check the result.
	/// </summary>
	public CrusadeShopTable m_CrusadeShopTable;
	/// <summary>
	/// DailyQuestTable keys its rows by ID and keeps QuestName as the raw cell text, without
	/// parsing.
	/// </summary>
	public DailyQuestTable m_DailyQuestTable;
	/// <summary>
	/// DescribeTable parses only ID as a number; Name, Describe, Tips and Icon are stored as the
	/// cell strings.
	/// </summary>
	public DescribeTable m_DescribeTable;
	/// <summary>
	/// DialogueTable is keyed by DialogueID rather than a field called ID. Delay and Interval are
	/// parsed as integers, while born, Die and Skill1 to Skill5 stay strings.
	/// </summary>
	public DialogueTable m_DialogueTable;
	/// <summary>
	/// DigGoldCritTable rows carry ID, CritNum and CritRate, all parsed as integers.
	/// </summary>
	public DigGoldCritTable m_DigGoldCritTable;
	public DigGoldTable m_DigGoldTable;
	public DungeonBUFFTable m_DungeonBUFFTable;
	public DungeonTable m_DungeonTable;
	public EmailTable m_EmailTable;
	/// <summary>
	/// The Email_ variants are separate types with separate fields, like the NewActivity_,
	/// Recharge_ and Refirst_ groups further down. initializeSingleton constructs every one of them
	/// whichever the running program reads.
	/// </summary>
	public Email_HuaweiTable m_Email_HuaweiTable;
	public Email_IndonesiaTable m_Email_IndonesiaTable;
	public Email_MiddleEastTable m_Email_MiddleEastTable;
	public Email_NorthAmericaTable m_Email_NorthAmericaTable;
	public Email_RussiaTable m_Email_RussiaTable;
	public Email_TestTable m_Email_TestTable;
	public EquipmentbreakdownTable m_EquipmentbreakdownTable;
	public EquipmentCreateTable m_EquipmentCreateTable;
	public EquipTable m_EquipTable;
	public EquipValueTable m_EquipValueTable;
	public EquitEvolveTable m_EquitEvolveTable;
	public EquitStrengthen1Table m_EquitStrengthen1Table;
	public EquitStrengthen2Table m_EquitStrengthen2Table;
	public EquitStrengthen3Table m_EquitStrengthen3Table;
	public EquitStrengthenTable m_EquitStrengthenTable;
	public EventBaseTable m_EventBaseTable;
	public ExpeditionShopTable m_ExpeditionShopTable;
	public ExpeditionTable m_ExpeditionTable;
	public FlyTable m_FlyTable;
	public FriendPraiseTable m_FriendPraiseTable;
	public GameEventTable m_GameEventTable;
	public GemTable m_GemTable;
	public GongFangTable m_GongFangTable;
	public HeroExchangeTable m_HeroExchangeTable;
	public HeroRewordTable m_HeroRewordTable;
	public HeroShopTable m_HeroShopTable;
	public HitTable m_HitTable;
	public HonourShopListTable m_HonourShopListTable;
	public HuoTable m_HuoTable;
	public InviteFriendTable m_InviteFriendTable;
	public IPConfigTable m_IPConfigTable;
	public ItemCombineTable m_ItemCombineTable;
	public ItemDropTable m_ItemDropTable;
	public ItemJumpTable m_ItemJumpTable;
	public ItemTable m_ItemTable;
	public JobmainTable m_JobmainTable;
	public JuedouShopTable m_JuedouShopTable;
	public JueDouTable m_JueDouTable;
	public JumpInterfaceTable m_JumpInterfaceTable;
	public KeyWordTable m_KeyWordTable;
	public LastTable m_LastTable;
	public LevelContentTable m_LevelContentTable;
	public LevelRewardTable m_LevelRewardTable;
	public LevelTable m_LevelTable;
	public LivenessRewardTable m_LivenessRewardTable;
	public LocalicationTable m_LocalicationTable;
	public LoginRewardTable m_LoginRewardTable;
	public LuaTable m_LuaTable;
	public LuckyDrawTable m_LuckyDrawTable;
	public LuckyJarTable m_LuckyJarTable;
	public MailTable m_MailTable;
	public MainGuideTable m_MainGuideTable;
	public MainTable m_MainTable;
	public MemberPermissionTable m_MemberPermissionTable;
	public MercenaryExpTable m_MercenaryExpTable;
	public MercenaryHeadTable m_MercenaryHeadTable;
	public MercenaryTable m_MercenaryTable;
	public MessageBoxTable m_MessageBoxTable;
	public MessageTable m_MessageTable;
	public MineTable m_MineTable;
	public MonomerBuffTable m_MonomerBuffTable;
	public MonsterAiTable m_MonsterAiTable;
	public MonsterDropTable m_MonsterDropTable;
	public MonsterKillTable m_MonsterKillTable;
	public MysteryShopListTable m_MysteryShopListTable;
	public MysteryShopTable m_MysteryShopTable;
	/// <summary>
	/// m_NewActivityMG, m_NewActivityTableData and m_RankMG are the only fields whose type name
	/// does not end in Table. initializeSingleton still creates them with a plain parameterless
	/// new, just like the tables.
	/// </summary>
	public NewActivityMG m_NewActivityMG;
	public NewActivityTable m_NewActivityTable;
	public NewActivityTableData m_NewActivityTableData;
	public NewActivity_ChinaTestTable m_NewActivity_ChinaTestTable;
	public NewActivity_TelneNorSDKTable m_NewActivity_TelneNorSDKTable;
	public NewActivity_HuaweiTable m_NewActivity_HuaweiTable;
	public NewActivity_IndonesiaTable m_NewActivity_IndonesiaTable;
	public NewActivity_MiddleEastTable m_NewActivity_MiddleEastTable;
	public NewActivity_NorthAmericaTable m_NewActivity_NorthAmericaTable;
	public NewActivity_RussiaTable m_NewActivity_RussiaTable;
	public NewActivity_TestTable m_NewActivity_TestTable;
	public NormalAttackTable m_NormalAttackTable;
	public OnlineRewardsTable m_OnlineRewardsTable;
	public PassiveSkillTable m_PassiveSkillTable;
	public PodNameTable m_PodNameTable;
	public PowerTable m_PowerTable;
	public PreTable m_PreTable;
	public QidaoAllTable m_QidaoAllTable;
	public QidaoSub2Table m_QidaoSub2Table;
	public QidaoSubTable m_QidaoSubTable;
	public QidaoTable m_QidaoTable;
	public QuestTable m_QuestTable;
	public RandomNameTable m_RandomNameTable;
	public RankMG m_RankMG;
	public RechargeTable m_RechargeTable;
	/// <summary>
	/// The Recharge_ and Refirst_ families have one type per variant name and nothing in ConfigMG
	/// picks between them. ConfigMG offers no lookup by name, so using a variant means reading its
	/// specific field.
	/// </summary>
	public Recharge_91Table m_Recharge_91Table;
	public Recharge_ApusTable m_Recharge_ApusTable;
	public Recharge_telnenor_GPTable m_Recharge_telnenor_GPTable;
	public Recharge_HuaweiMexicoTable m_Recharge_HuaweiMexicoTable;
	public Recharge_HuaweiTable m_Recharge_HuaweiTable;
	public Recharge_IAPTable m_Recharge_IAPTable;
	public Recharge_Indonesia_GPTable m_Recharge_Indonesia_GPTable;
	public Recharge_ITOOLSTable m_Recharge_ITOOLSTable;
	public Recharge_PPSDKTable m_Recharge_PPSDKTable;
	public Recharge_VietnamTable m_Recharge_VietnamTable;
	public Recharge_Vietnam_androidTable m_Recharge_Vietnam_androidTable;
	public Recharge_Vietnam_googleplayTable m_Recharge_Vietnam_googleplayTable;
	public Recharge_Vietnam_itunesTable m_Recharge_Vietnam_itunesTable;
	public Recharge_Vietnam_jailbreakTable m_Recharge_Vietnam_jailbreakTable;
	public Recharge_WarHeart_GPTable m_Recharge_WarHeart_GPTable;
	public Recharge_WarHeart_russiaTable m_Recharge_WarHeart_russiaTable;
	public Recharge_ZFBTable m_Recharge_ZFBTable;
	public Refirst_91Table m_Refirst_91Table;
	public Refirst_HuaweiTable m_Refirst_HuaweiTable;
	public Refirst_IAPTable m_Refirst_IAPTable;
	public Refirst_Indonesia_GPTable m_Refirst_Indonesia_GPTable;
	public Refirst_ITOOLSTable m_Refirst_ITOOLSTable;
	public Refirst_PPSDKTable m_Refirst_PPSDKTable;
	public Refirst_Vietnam_androidTable m_Refirst_Vietnam_androidTable;
	public Refirst_Vietnam_googleplayTable m_Refirst_Vietnam_googleplayTable;
	public Refirst_Vietnam_itunesTable m_Refirst_Vietnam_itunesTable;
	public Refirst_Vietnam_jailbreakTable m_Refirst_Vietnam_jailbreakTable;
	public RestraintTable m_RestraintTable;
	public RuleTable m_RuleTable;
	public SceneBuffTable m_SceneBuffTable;
	public ScoremainTable m_ScoremainTable;
	public Setting1Table m_Setting1Table;
	public SettingTable m_SettingTable;
	public ShopTable m_ShopTable;
	public SignAwardTable m_SignAwardTable;
	public SignTable m_SignTable;
	public SilentPassiveSkillTable m_SilentPassiveSkillTable;
	public SkillBindEffectTable m_SkillBindEffectTable;
	public SkillFlyEffectTable m_SkillFlyEffectTable;
	public SkillMainTable m_SkillMainTable;
	public SkillPreLoadTable m_SkillPreLoadTable;
	public SkillSoundTable m_SkillSoundTable;
	public SortValueTable m_SortValueTable;
	public SoundTable m_SoundTable;
	public SpecialSkillTable m_SpecialSkillTable;
	public StoryEffectTable m_StoryEffectTable;
	public SubGuideTable m_SubGuideTable;
	public SubQuestTable m_SubQuestTable;
	public SuitResolutionTable m_SuitResolutionTable;
	public TalentSkillTable m_TalentSkillTable;
	public TargetTable m_TargetTable;
	public TowerTable m_TowerTable;
	public TriggerMoreTable m_TriggerMoreTable;
	public TriggerTable m_TriggerTable;
	public UnionActiveTable m_UnionActiveTable;
	public UnionBossTable m_UnionBossTable;
	public UnionContributionTable m_UnionContributionTable;
	public UnionLevelTable m_UnionLevelTable;
	public UnionMainTable m_UnionMainTable;
	public UnionMessageTable m_UnionMessageTable;
	public UnionShopExpTable m_UnionShopExpTable;
	public UnionShopItemTable m_UnionShopItemTable;
	public UnionShopTable m_UnionShopTable;
	public UnionStaffTable m_UnionStaffTable;
	public UnlockTable m_UnlockTable;
	public UpanishadMainSkillTable m_UpanishadMainSkillTable;
	public UpanishadSkillTable m_UpanishadSkillTable;
	public UpgradeTable m_UpgradeTable;
	public VipTable m_VipTable;
	public WeaponTable m_WeaponTable;
	public WorldBOSSTable m_WorldBOSSTable;

	/// <summary>
	/// The constructor only delegates to initializeSingleton, so a ConfigMG holds all its table
	/// objects as soon as it exists. For lazily loading tables such as CrusadeShopTable, none of
	/// their rows are read at this point.
	/// </summary>
	public ConfigMG()
	{
		// Because the fields are filled inside the constructor, the manager's table fields are
		// non-null from the start and only become null if code later assigns null to one of them.
		initializeSingleton();
	}

	/// <summary>
	/// Assigns a fresh instance to every field, in declaration order. The method is public, so
	/// calling it again after construction replaces each table object. For tables like
	/// CrusadeShopTable, whose cached dictionary lives in the instance, the next GetConfig or
	/// GetConfigByKey then reloads that table from ConfigDB instead of returning the earlier
	/// dictionary. References that callers kept to an old table object or its dictionary still
	/// point at the old data.
	/// </summary>
	public void initializeSingleton()
	{
		// For lazily loading tables the order of these assignments carries no dependency, since
		// their constructors neither read the database nor touch other tables. Reordering these
		// lines does not change what those tables later load.
		m_ActionEventFormulaTable = new ActionEventFormulaTable();
		m_ActiveSkillTable = new ActiveSkillTable();
		m_ActivityTable = new ActivityTable();
		m_ActorAdvancedTable = new ActorAdvancedTable();
		m_ActorAttributeTable = new ActorAttributeTable();
		m_ActorCommonTable = new ActorCommonTable();
		m_ActorExpTable = new ActorExpTable();
		m_ActorSkillTable = new ActorSkillTable();
		m_ActorTable = new ActorTable();
		m_AdvancedNewTable = new AdvancedNewTable();
		m_AdvancedTable = new AdvancedTable();
		m_AffectTable = new AffectTable();
		m_ArenaTable = new ArenaTable();
		m_AvatarEquipmentTable = new AvatarEquipmentTable();
		m_BraveTable = new BraveTable();
		m_BuffStateAddFormulaTable = new BuffStateAddFormulaTable();
		m_BundleContentTable = new BundleContentTable();
		m_BundleDependencyTable = new BundleDependencyTable();
		m_ButtonGuideTable = new ButtonGuideTable();
		m_CdkeyTable = new CdkeyTable();
		m_ClickGuideTable = new ClickGuideTable();
		m_ConcordNumericalTable = new ConcordNumericalTable();
		m_ConcordTable = new ConcordTable();
		m_CrusadeShopTable = new CrusadeShopTable();
		m_DailyQuestTable = new DailyQuestTable();
		m_DescribeTable = new DescribeTable();
		m_DialogueTable = new DialogueTable();
		m_DigGoldCritTable = new DigGoldCritTable();
		m_DigGoldTable = new DigGoldTable();
		m_DungeonBUFFTable = new DungeonBUFFTable();
		m_DungeonTable = new DungeonTable();
		m_EmailTable = new EmailTable();
		m_Email_HuaweiTable = new Email_HuaweiTable();
		m_Email_IndonesiaTable = new Email_IndonesiaTable();
		m_Email_MiddleEastTable = new Email_MiddleEastTable();
		m_Email_NorthAmericaTable = new Email_NorthAmericaTable();
		m_Email_RussiaTable = new Email_RussiaTable();
		m_Email_TestTable = new Email_TestTable();
		m_EquipmentbreakdownTable = new EquipmentbreakdownTable();
		m_EquipmentCreateTable = new EquipmentCreateTable();
		m_EquipTable = new EquipTable();
		m_EquipValueTable = new EquipValueTable();
		m_EquitEvolveTable = new EquitEvolveTable();
		m_EquitStrengthen1Table = new EquitStrengthen1Table();
		m_EquitStrengthen2Table = new EquitStrengthen2Table();
		m_EquitStrengthen3Table = new EquitStrengthen3Table();
		m_EquitStrengthenTable = new EquitStrengthenTable();
		m_EventBaseTable = new EventBaseTable();
		m_ExpeditionShopTable = new ExpeditionShopTable();
		m_ExpeditionTable = new ExpeditionTable();
		m_FlyTable = new FlyTable();
		m_FriendPraiseTable = new FriendPraiseTable();
		m_GameEventTable = new GameEventTable();
		m_GemTable = new GemTable();
		m_GongFangTable = new GongFangTable();
		m_HeroExchangeTable = new HeroExchangeTable();
		m_HeroRewordTable = new HeroRewordTable();
		m_HeroShopTable = new HeroShopTable();
		m_HitTable = new HitTable();
		m_HonourShopListTable = new HonourShopListTable();
		m_HuoTable = new HuoTable();
		m_InviteFriendTable = new InviteFriendTable();
		m_IPConfigTable = new IPConfigTable();
		m_ItemCombineTable = new ItemCombineTable();
		m_ItemDropTable = new ItemDropTable();
		m_ItemJumpTable = new ItemJumpTable();
		m_ItemTable = new ItemTable();
		m_JobmainTable = new JobmainTable();
		m_JuedouShopTable = new JuedouShopTable();
		m_JueDouTable = new JueDouTable();
		m_JumpInterfaceTable = new JumpInterfaceTable();
		m_KeyWordTable = new KeyWordTable();
		m_LastTable = new LastTable();
		m_LevelContentTable = new LevelContentTable();
		m_LevelRewardTable = new LevelRewardTable();
		m_LevelTable = new LevelTable();
		m_LivenessRewardTable = new LivenessRewardTable();
		m_LocalicationTable = new LocalicationTable();
		m_LoginRewardTable = new LoginRewardTable();
		m_LuaTable = new LuaTable();
		m_LuckyDrawTable = new LuckyDrawTable();
		m_LuckyJarTable = new LuckyJarTable();
		m_MailTable = new MailTable();
		m_MainGuideTable = new MainGuideTable();
		m_MainTable = new MainTable();
		m_MemberPermissionTable = new MemberPermissionTable();
		m_MercenaryExpTable = new MercenaryExpTable();
		m_MercenaryHeadTable = new MercenaryHeadTable();
		m_MercenaryTable = new MercenaryTable();
		m_MessageBoxTable = new MessageBoxTable();
		m_MessageTable = new MessageTable();
		m_MineTable = new MineTable();
		m_MonomerBuffTable = new MonomerBuffTable();
		m_MonsterAiTable = new MonsterAiTable();
		m_MonsterDropTable = new MonsterDropTable();
		m_MonsterKillTable = new MonsterKillTable();
		m_MysteryShopListTable = new MysteryShopListTable();
		m_MysteryShopTable = new MysteryShopTable();
		// Created in the same pass as the tables. No object built here is passed into another
		// constructor, so each field is built independently of the rest.
		m_NewActivityMG = new NewActivityMG();
		m_NewActivityTable = new NewActivityTable();
		m_NewActivityTableData = new NewActivityTableData();
		m_NewActivity_ChinaTestTable = new NewActivity_ChinaTestTable();
		m_NewActivity_TelneNorSDKTable = new NewActivity_TelneNorSDKTable();
		m_NewActivity_HuaweiTable = new NewActivity_HuaweiTable();
		m_NewActivity_IndonesiaTable = new NewActivity_IndonesiaTable();
		m_NewActivity_MiddleEastTable = new NewActivity_MiddleEastTable();
		m_NewActivity_NorthAmericaTable = new NewActivity_NorthAmericaTable();
		m_NewActivity_RussiaTable = new NewActivity_RussiaTable();
		m_NewActivity_TestTable = new NewActivity_TestTable();
		m_NormalAttackTable = new NormalAttackTable();
		m_OnlineRewardsTable = new OnlineRewardsTable();
		m_PassiveSkillTable = new PassiveSkillTable();
		m_PodNameTable = new PodNameTable();
		m_PowerTable = new PowerTable();
		m_PreTable = new PreTable();
		m_QidaoAllTable = new QidaoAllTable();
		m_QidaoSub2Table = new QidaoSub2Table();
		m_QidaoSubTable = new QidaoSubTable();
		m_QidaoTable = new QidaoTable();
		m_QuestTable = new QuestTable();
		m_RandomNameTable = new RandomNameTable();
		m_RankMG = new RankMG();
		m_RechargeTable = new RechargeTable();
		m_Recharge_91Table = new Recharge_91Table();
		m_Recharge_ApusTable = new Recharge_ApusTable();
		m_Recharge_telnenor_GPTable = new Recharge_telnenor_GPTable();
		m_Recharge_HuaweiMexicoTable = new Recharge_HuaweiMexicoTable();
		m_Recharge_HuaweiTable = new Recharge_HuaweiTable();
		m_Recharge_IAPTable = new Recharge_IAPTable();
		m_Recharge_Indonesia_GPTable = new Recharge_Indonesia_GPTable();
		m_Recharge_ITOOLSTable = new Recharge_ITOOLSTable();
		m_Recharge_PPSDKTable = new Recharge_PPSDKTable();
		m_Recharge_VietnamTable = new Recharge_VietnamTable();
		m_Recharge_Vietnam_androidTable = new Recharge_Vietnam_androidTable();
		m_Recharge_Vietnam_googleplayTable = new Recharge_Vietnam_googleplayTable();
		m_Recharge_Vietnam_itunesTable = new Recharge_Vietnam_itunesTable();
		m_Recharge_Vietnam_jailbreakTable = new Recharge_Vietnam_jailbreakTable();
		m_Recharge_WarHeart_GPTable = new Recharge_WarHeart_GPTable();
		m_Recharge_WarHeart_russiaTable = new Recharge_WarHeart_russiaTable();
		m_Recharge_ZFBTable = new Recharge_ZFBTable();
		m_Refirst_91Table = new Refirst_91Table();
		m_Refirst_HuaweiTable = new Refirst_HuaweiTable();
		m_Refirst_IAPTable = new Refirst_IAPTable();
		m_Refirst_Indonesia_GPTable = new Refirst_Indonesia_GPTable();
		m_Refirst_ITOOLSTable = new Refirst_ITOOLSTable();
		m_Refirst_PPSDKTable = new Refirst_PPSDKTable();
		m_Refirst_Vietnam_androidTable = new Refirst_Vietnam_androidTable();
		m_Refirst_Vietnam_googleplayTable = new Refirst_Vietnam_googleplayTable();
		m_Refirst_Vietnam_itunesTable = new Refirst_Vietnam_itunesTable();
		m_Refirst_Vietnam_jailbreakTable = new Refirst_Vietnam_jailbreakTable();
		m_RestraintTable = new RestraintTable();
		m_RuleTable = new RuleTable();
		m_SceneBuffTable = new SceneBuffTable();
		m_ScoremainTable = new ScoremainTable();
		m_Setting1Table = new Setting1Table();
		m_SettingTable = new SettingTable();
		m_ShopTable = new ShopTable();
		m_SignAwardTable = new SignAwardTable();
		m_SignTable = new SignTable();
		m_SilentPassiveSkillTable = new SilentPassiveSkillTable();
		m_SkillBindEffectTable = new SkillBindEffectTable();
		m_SkillFlyEffectTable = new SkillFlyEffectTable();
		m_SkillMainTable = new SkillMainTable();
		m_SkillPreLoadTable = new SkillPreLoadTable();
		m_SkillSoundTable = new SkillSoundTable();
		m_SortValueTable = new SortValueTable();
		m_SoundTable = new SoundTable();
		m_SpecialSkillTable = new SpecialSkillTable();
		m_StoryEffectTable = new StoryEffectTable();
		m_SubGuideTable = new SubGuideTable();
		m_SubQuestTable = new SubQuestTable();
		m_SuitResolutionTable = new SuitResolutionTable();
		m_TalentSkillTable = new TalentSkillTable();
		m_TargetTable = new TargetTable();
		m_TowerTable = new TowerTable();
		m_TriggerMoreTable = new TriggerMoreTable();
		m_TriggerTable = new TriggerTable();
		m_UnionActiveTable = new UnionActiveTable();
		m_UnionBossTable = new UnionBossTable();
		m_UnionContributionTable = new UnionContributionTable();
		m_UnionLevelTable = new UnionLevelTable();
		m_UnionMainTable = new UnionMainTable();
		m_UnionMessageTable = new UnionMessageTable();
		m_UnionShopExpTable = new UnionShopExpTable();
		m_UnionShopItemTable = new UnionShopItemTable();
		m_UnionShopTable = new UnionShopTable();
		m_UnionStaffTable = new UnionStaffTable();
		m_UnlockTable = new UnlockTable();
		m_UpanishadMainSkillTable = new UpanishadMainSkillTable();
		m_UpanishadSkillTable = new UpanishadSkillTable();
		m_UpgradeTable = new UpgradeTable();
		m_VipTable = new VipTable();
		m_WeaponTable = new WeaponTable();
		// When this method returns, every field declared above holds a newly created object.
		// ConfigMG declares no other fields, so these are the whole of the state it shares.
		m_WorldBOSSTable = new WorldBOSSTable();
	}
}
