/*
 * Maps each UiPrefabName value to a prefab path, then opens, positions, tracks and closes UI
 * instances through the shared UIMG manager. InitPrefabPath fills the path table once. The ShowUI,
 * ShowModelessUI and ShowModalUI overloads look up a name's path, have UIMG create the object,
 * place it, record it in cachePrefab under that name and broadcast a displayed event. UnshowUI
 * finds the object's name in that cache, broadcasts a destroyed event, drops the entry and hands
 * the object back to UIMG. JumpToUI waits a delay and then forwards a jump identity by SendMessage
 * to the instance cached under a name, so it only reaches UIs opened through these Show methods
 * and not yet closed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UiFactory : MonoBehaviour
{
    /// <summary>
    /// Path table indexed by the int value of UiPrefabName; slots stay null until InitPrefabPath
    /// writes them. Any enum value whose int is 188 or more would throw IndexOutOfRangeException
    /// here, both in InitPrefabPath and in every Show method, so the size has to grow with the
    /// enum.
    /// </summary>
    private string[] UiPrefbBox = new string[188];
    /// <summary>
    /// Holds the last instance opened for each name. Each Show call overwrites the entry, so if one
    /// name is opened twice only the newer object is recorded. The older one can still be closed
    /// through UnshowUI, but no destroyed event is sent for it because its lookup fails. JumpToUI
    /// reads only this map.
    /// </summary>
    public Dictionary<UiPrefabName, GameObject> cachePrefab = new Dictionary<UiPrefabName, GameObject>();
    //factory只有一个
    private static UiFactory _ins = null;
    /// <summary>
    /// Created lazily on first access: a new GameObject named UIFactory carries the component, and
    /// DontDestroyOnLoad keeps it and its cache alive across scene loads. The getter does not call
    /// InitPrefabPath.
    /// </summary>
    public static UiFactory Ins
    {
        get
        {
            // Unity's overloaded == also counts a destroyed component as null, so if the object
            // were destroyed a fresh one would be built here, with an empty path table and cache.
            if (_ins == null)
            {
                var go = new GameObject("UIFactory");
                DontDestroyOnLoad(go);
                _ins = go.AddComponent<UiFactory>();
            }
            return _ins;
        }
    }

    /// <summary>
    /// Must run before any Show method, because Ins does not call it and an unfilled slot passes a
    /// null path to UIMG. Calling it again only rewrites the same strings. Enum values not listed
    /// here keep a null path.
    /// </summary>
    public void InitPrefabPath()
    {
        // The enum is cast to int to pick the slot, and the string stored there is exactly what
        // the Show methods later hand to UIMG.
        UiPrefbBox[(int)(UiPrefabName.LoginPanel)] = "Prefab/UI/LoginPanel/LoginPanel";
        UiPrefbBox[(int)(UiPrefabName.RegPanel)] = "Prefab/UI/LoginPanel/RegPanel";
        UiPrefbBox[(int)(UiPrefabName.StartGamePanel)] = "Prefab/UI/LoginPanel/StartGamePanel";
        UiPrefbBox[(int)(UiPrefabName.FirstLoginPanel)] = "Prefab/UI/LoginPanel/FirstLoginPanel";
        UiPrefbBox[(int)(UiPrefabName.VisitorLoginPanel)] = "Prefab/UI/LoginPanel/VisitorLoginPanel";
        UiPrefbBox[(int)(UiPrefabName.AccountLoginPanel)] = "Prefab/UI/LoginPanel/AccountLoginPanel";
        UiPrefbBox[(int)(UiPrefabName.NewMainLoginPanel)] = "Prefab/UI/LoginPanel/NewMainLoginPanel";
        UiPrefbBox[(int)(UiPrefabName.BindingPanel)] = "Prefab/UI/LoginPanel/BindingPanel";
        UiPrefbBox[(int)(UiPrefabName.SrvSelectPanel)] = "Prefab/UI/LoginPanel/SrvSelectPanel";
        UiPrefbBox[(int)(UiPrefabName.RoleCreate)] = "Prefab/UI/LoginPanel/RoleCreate";
        UiPrefbBox[(int)(UiPrefabName.RoleSelectPanel)] = "Prefab/UI/LoginPanel/RoleSelectPanel";
        UiPrefbBox[(int)(UiPrefabName.LoginErrorNotice)] = "Prefab/UI/LoginPanel/LoginErrorNotice";
        UiPrefbBox[(int)(UiPrefabName.WaitProBar)] = "Prefab/UI/LoginPanel/WaitProBar";
        UiPrefbBox[(int)(UiPrefabName.LoadingPanel)] = "Prefab/UI/LoadPanel/LoadingPanel";
        // The enum name and the asset name differ here (ServerListItem loads Item); only the
        // string decides which prefab is used.
        UiPrefbBox[(int)(UiPrefabName.ServerListItem)] = "Prefab/UI/LoginPanel/Item";
        UiPrefbBox[(int)(UiPrefabName.ServerListScrollView)] = "Prefab/UI/LoginPanel/ScrollView";
        UiPrefbBox[(int)(UiPrefabName.CreateRoleSuccessAward)] = "Prefab/UI/LoginPanel/CreateRoleSuccessAward";

        //Role
        UiPrefbBox[(int)(UiPrefabName.RolePanel)] = "Prefab/UI/RolePanel/RolePanel";
        UiPrefbBox[(int)(UiPrefabName.HeroShopOnePanel)] = "Prefab/UI/HeroShop/HeroShopOnePanel";
        UiPrefbBox[(int)UiPrefabName.StarEvolve] = "Prefab/UI/RolePanel/StarEvolve";

        UiPrefbBox[(int)UiPrefabName.UpQualityPanel] = "Prefab/UI/RolePanel/UpQualityPanel";

        UiPrefbBox[(int)(UiPrefabName.EditRoleQueue)] = "Prefab/UI/RolePanel/EditRoleQueue";

        UiPrefbBox[(int)(UiPrefabName.ItemStaticsInfo)] = "Prefab/UI/RolePanel/ItemStaticsInfo";
        UiPrefbBox[(int)(UiPrefabName.ItemAttributesItem)] = "Prefab/UI/RolePanel/ItemAttributesItem";

        UiPrefbBox[(int)(UiPrefabName.ItemAttributesWithHole)] = "Prefab/UI/RolePanel/ItemAttributesWithHole";

        UiPrefbBox[(int)UiPrefabName.SkillSlotShine] = "Prefab/UI/RolePanel/SkillSlotShine";
        UiPrefbBox[(int)UiPrefabName.BuyAndSellBoxSecondConfirm] = "Prefab/UI/RolePanel/BuyAndSellBoxSecondConfirm";

        UiPrefbBox[(int)(UiPrefabName.BagPanel1)] = "Prefab/UI/RolePanel/BagPanel1";
        UiPrefbBox[(int)(UiPrefabName.AttackDeffendDesc)] = "Prefab/UI/RolePanel/AttackDeffendDesc";

        UiPrefbBox[(int)(UiPrefabName.RoleEvolvePreviewPanel)] = "Prefab/UI/RolePanel/RoleEvolvePreviewPanel";
        UiPrefbBox[(int)(UiPrefabName.RoleEvolveSuccessPanel)] = "Prefab/UI/RolePanel/RoleEvolveSuccessPanel";

        // combine equip
        UiPrefbBox[(int)(UiPrefabName.CombinePanel)] = "Prefab/UI/RolePanel/CombinePanel";
        UiPrefbBox[(int)(UiPrefabName.RoleAttriInfoDesc)] = "Prefab/UI/RolePanel/RoleAttriInfoDesc";
        UiPrefbBox[(int)(UiPrefabName.ChangeRoleNamePanel)] = "Prefab/UI/MercenaryGroup/ChangeRoleNamePanel";
        UiPrefbBox[(int)(UiPrefabName.ReheadPanel)] = "Prefab/UI/MercenaryGroup/ReheadIconPanel";

        //Scene
        UiPrefbBox[(int)UiPrefabName.MainScene] = "Prefab/UI/MainScenePanel/MainScene";
        UiPrefbBox[(int)UiPrefabName.AnnouncementPanel] = "Prefab/UI/Activity/AnnouncementPanel";


        //Market
        UiPrefbBox[(int)(UiPrefabName.MarketPanel)] = "Prefab/UI/MarketPanel/MarketPanel";

        UiPrefbBox[(int)(UiPrefabName.MaoXianGongHui)] = "Prefab/UI/MarketPanel/MaoxianGonghuiPanel";

        // HeroShopOnePanel is set again with the same path as in the Role group, so the slot does
        // not change; if the two strings ever differ, this later write is the one kept.
        UiPrefbBox[(int)(UiPrefabName.HeroShopOnePanel)] = "Prefab/UI/HeroShop/HeroShopOnePanel";

        UiPrefbBox[(int)(UiPrefabName.BlacksmithRolePanel)] = "Prefab/UI/MarketPanel/BlacksmithRolePanel";

        UiPrefbBox[(int)(UiPrefabName.ChatPanelPro)] = "Prefab/UI/MarketPanel/ChatPanelPro";
        UiPrefbBox[(int)(UiPrefabName.ShowItemPanel)] = "Prefab/UI/MarketPanel/ShowItemPanel";
        UiPrefbBox[(int)(UiPrefabName.ChatContactPanel)] = "Prefab/UI/MarketPanel/ChatContactPanel";
        UiPrefbBox[(int)(UiPrefabName.StorePanel)] = "Prefab/UI/MarketPanel/StorePanel";
        UiPrefbBox[(int)UiPrefabName.MainStorePanel] = "Prefab/UI/MarketPanel/MainStorePanel";
        UiPrefbBox[(int)UiPrefabName.GarbageSellPanel] = "Prefab/UI/MarketPanel/GarbageSellPanel";
        UiPrefbBox[(int)UiPrefabName.ShowChatRoelInfoPanel] = "Prefab/UI/MarketPanel/ShowChatRoleInfoPanel";

        UiPrefbBox[(int)UiPrefabName.NormalTipsPanel] = "Prefab/UI/RolePanel/NormalTipsPanel";


        //公会面板组
        UiPrefbBox[(int)UiPrefabName.UIGuildMainPanel] = "Prefab/UI/Guild/GuildMainPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildStorePanel] = "Prefab/UI/Guild/GuildStorePanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildDonatePanel] = "Prefab/UI/Guild/GuildDonatePanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildRankingPanel] = "Prefab/UI/Guild/GuildRankingPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildHallPanel] = "Prefab/UI/Guild/GuildHallPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildPresentPanel] = "Prefab/UI/Guild/GuildPresentPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildInstancePanel] = "Prefab/UI/Guild/GuildInstancePanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildPowerPanel] = "Prefab/UI/Guild/GuildPowerPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildPostOfferPanel] = "Prefab/UI/Guild/GuildPostOfferPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildRulePanel] = "Prefab/UI/Guild/GuildRulePanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildBossPanel] = "Prefab/UI/Guild/GuildBossPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildBossDamageRewardPanel] = "Prefab/UI/Guild/GuildBossDamageRewardPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildBossDamageRankPanel] = "Prefab/UI/Guild/GuildBossDamageRankPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildCreateSuccessPanel] = "Prefab/UI/Guild/GuildCreateSuccessPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildBossRulePanel] = "Prefab/UI/Guild/GuildBossRulePanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildContributionRewardPanel] = "Prefab/UI/Guild/GuildContributionRewardPanel";
        UiPrefbBox[(int)UiPrefabName.UICreateGuildPanel] = "Prefab/UI/Guild/CreateGuildPanel";
        UiPrefbBox[(int)UiPrefabName.UIGuildDetailPanel] = "Prefab/UI/Guild/GuildDetailPanel";

        // Unlike the other entries this path is not under Prefab/UI.
        UiPrefbBox[(int)UiPrefabName.CoverPanel] = "Level/SceneCover";
        //Benefit Activity
        UiPrefbBox[(int)(UiPrefabName.InstanceBenefitActivity)] = "Prefab/UI/BenefitActivity/BenefitActivityPanel";
        UiPrefbBox[(int)(UiPrefabName.RunningdaysLoginActivity)] = "Prefab/UI/BenefitActivity/RunningdaysLogin";
        UiPrefbBox[(int)UiPrefabName.OnlineActivityAward] = "Prefab/UI/BenefitActivity/OnlineAward";
        UiPrefbBox[(int)UiPrefabName.LotteryActivity] = "Prefab/UI/BenefitActivity/LotteryPanel";

        //Transfer
        UiPrefbBox[(int)(UiPrefabName.TransferRoleSelectPanel)] = "Prefab/UI/Transfer/TransferRoleSelectPanel";
        UiPrefbBox[(int)(UiPrefabName.TransferDetailPanel)] = "Prefab/UI/Transfer/TransferDetailPanel";

        //Jewel Shop
        UiPrefbBox[(int)(UiPrefabName.JewelShopPanel)] = "Prefab/UI/MarketPanel/JewelShopPanel";

        //Friend
        UiPrefbBox[(int)(UiPrefabName.FriendPanel)] = "Prefab/UI/FriendPanel/FriendPanel";
        UiPrefbBox[(int)(UiPrefabName.FriendAddPanel)] = "Prefab/UI/FriendPanel/FriendAddPanel";
        UiPrefbBox[(int)(UiPrefabName.FriendItem)] = "Prefab/UI/FriendPanel/FriendItem";
        UiPrefbBox[(int)(UiPrefabName.FriendAddItem)] = "Prefab/UI/FriendPanel/FriendAddItem";
        UiPrefbBox[(int)(UiPrefabName.FriendReportPanel)] = "Prefab/UI/FriendPanel/FriendReportPanel";
        UiPrefbBox[(int)UiPrefabName.FriendRulePanel] = "Prefab/UI/FriendPanel/FriendRulePanel";

        UiPrefbBox[(int)UiPrefabName.EquipWorkshopPanel] = "Prefab/UI/MarketPanel/EquipWorkshopPanel";

        UiPrefbBox[(int)UiPrefabName.TeamInforPanel] = "Prefab/UI/RolePanel/TeamInforPanel";

        //戦闘画面

        UiPrefbBox[(int)(UiPrefabName.CombatPausePanel)] = "Prefab/UI/Combat/CombatPausePanel";

        //Level

        UiPrefbBox[(int)(UiPrefabName.LevelPanel)] = "Prefab/UI/LevelUIs/Levels/LevelPanel";

        UiPrefbBox[(int)(UiPrefabName.LoseCombatWnd)] = "Prefab/UI/LevelUIs/LevelLose/LevelLosePanel";

        // WinningPanel points at the V2 victory prefab; swapping the asset means editing this
        // string, not the enum.
        UiPrefbBox[(int)(UiPrefabName.WinningPanel)] = "Prefab/UI/LevelUIs/LevelVictory/LevelVictoryPanelV2";

        UiPrefbBox[(int)(UiPrefabName.RewardPanel)] = "Prefab/UI/LevelUIs/LevelReward/LevelRewardPanel";


        //msg
        UiPrefbBox[(int)UiPrefabName.MsgBoard] = "Prefab/UI/MsgPanel/MsgPanel";
        UiPrefbBox[(int)(UiPrefabName.GameQuitPanel)] = "Prefab/UI/MsgPanel/GameQuitPanel";

        UiPrefbBox[(int)(UiPrefabName.LevelInfoPanel)] = "Prefab/UI/LevelUIs/Levels/LevelInforPanel";

        UiPrefbBox[(int)UiPrefabName.LevelFloorUnlockedInformPanel] = "Prefab/UI/LevelUIs/Levels/LevelFloorUnlockedInformPanel";
        UiPrefbBox[(int)UiPrefabName.NewLevelFloorUnlockedInformPanel] = "Prefab/UI/LevelUIs/Levels/NewLevelFloorUnlockedInformPanel";

        UiPrefbBox[(int)UiPrefabName.LevelFloorIntroPanel] = "Prefab/UI/LevelUIs/Levels/LevelFloorIntroPanel";

        //levels floor star reward
        UiPrefbBox[(int)(UiPrefabName.LevelFloorRewardPanel)] = "Prefab/UI/LevelUIs/LevelFloorStarReward/LevelFloorRewardPanel";

        //关卡快速扫荡
        UiPrefbBox[(int)UiPrefabName.MopUpProgressPanel] = "Prefab/UI/LevelUIs/Levels/LevelMopupProgressPanel";

        //Arcade

        UiPrefbBox[(int)UiPrefabName.ArcadeLevelPanel] = "Prefab/UI/Arcade/ArcadePanel";

        UiPrefbBox[(int)UiPrefabName.ArcadeVictoryPanel] = "Prefab/UI/Arcade/ArcadeVictoryPanel";

        UiPrefbBox[(int)UiPrefabName.ArcadePerfectRewardPanel] = "Prefab/UI/Arcade/ArcadeRewardDescPanel";

        UiPrefbBox[(int)UiPrefabName.ArcadeRankPanel] = "Prefab/UI/Arcade/ArcadeRankPanel";

        UiPrefbBox[(int)UiPrefabName.ArcadeResultCalculatePanel] = "Prefab/UI/Arcade/ArcadeResultCalculatePanel";

        UiPrefbBox[(int)UiPrefabName.ArcadeMopupRewardPanel] = "Prefab/UI/Arcade/ArcadeMopupRewardPanel";
        UiPrefbBox[(int)UiPrefabName.ArcadeRulePanel] = "Prefab/UI/Arcade/ArcadeRulePanel";
        UiPrefbBox[(int)UiPrefabName.ArcadeStorePanel] = "Prefab/UI/Arcade/ArcadeStorePanel";
        //Arena
        UiPrefbBox[(int)UiPrefabName.ArenaCombatResultPanel] = "Prefab/UI/Arena/ArenaCombatResultPanel";
        UiPrefbBox[(int)UiPrefabName.ArenaFinalResultPanel] = "Prefab/UI/Arena/ArenaFinalResultPanel";

        //Mail

        UiPrefbBox[(int)UiPrefabName.MailPanel] = "Prefab/UI/Mail/MailPanel";

        UiPrefbBox[(int)UiPrefabName.MailLogItemPrefab] = "Prefab/UI/Mail/MailLogItem";

        UiPrefbBox[(int)UiPrefabName.MailAwardItemPrefab] = "Prefab/UI/Mail/MailAwardItem";

        //AbyssMine
        UiPrefbBox[(int)UiPrefabName.AbyssMineLevelPanel] = "Prefab/UI/AbyssMine/AbyssMine";

        //Award
        UiPrefbBox[(int)UiPrefabName.AwardItem] = "Prefab/UI/Award/AwardItem";

        UiPrefbBox[(int)UiPrefabName.AwardPopBox] = "Prefab/UI/Award/AwardPopBox";

        UiPrefbBox[(int)UiPrefabName.OpenChestPanel] = "Prefab/UI/Award/OpenChestPanel";

        UiPrefbBox[(int)UiPrefabName.OpenSkillPanel] = "Prefab/UI/RolePanel/OpenSkillPanel";

        //Set
        UiPrefbBox[(int)UiPrefabName.SetPanel] = "Prefab/UI/SetPanel/SetPanel";

        UiPrefbBox[(int)UiPrefabName.BugCommitBox] = "Prefab/UI/SetPanel/BugCommitBox";

        //Achievement
        UiPrefbBox[(int)(UiPrefabName.AchievementPanel)] = "Prefab/UI/Achievement/AchievementPanel";
        UiPrefbBox[(int)(UiPrefabName.AchievementPopBoxPanel)] = "Prefab/UI/Achievement/AchievementPopBox";

        //Charge
        UiPrefbBox[(int)UiPrefabName.ChargePanel] = "Prefab/UI/Charge/ChargePanel";
        //Tutorial


        UiPrefbBox[(int)UiPrefabName.TutoSelectRolePanel] = "Prefab/UI/Tutorial/RoleSelectPanel";

        UiPrefbBox[(int)UiPrefabName.TutoDialogBoard] = "Prefab/UI/Tutorial/TutoDialogPanel";

        UiPrefbBox[(int)UiPrefabName.TutoMsgBoard] = "Prefab/UI/Tutorial/TutoMsgPanel";

        UiPrefbBox[(int)UiPrefabName.TutoMaskPanel] = "Prefab/UI/Tutorial/TutoPanel";

        UiPrefbBox[(int)UiPrefabName.TutoSkipConfirmPanel] = "Prefab/UI/Tutorial/TutoSkipPanel";

        //VIP
        UiPrefbBox[(int)UiPrefabName.VIPPanel] = "Prefab/UI/Charge/VIPPanel";


        // add EnergyChargePabel
        UiPrefbBox[(int)(UiPrefabName.EnergyChargePanel)] = "Prefab/UI/Charge/EnergyChargePabel";
        UiPrefbBox[(int)(UiPrefabName.EnergyMenuPanel)] = "Prefab/UI/Charge/EnergyMenuPanel";


        //Maze
        UiPrefbBox[(int)UiPrefabName.MazePanel] = "Prefab/UI/Maze/MazePanel";
        UiPrefbBox[(int)UiPrefabName.MazeChildPanel] = "Prefab/UI/Maze/MazeChildPanel";

        //WorldBoss
        UiPrefbBox[(int)UiPrefabName.WorldBossPanel] = "Prefab/UI/WorldBoss/WorldBossPanel";

        UiPrefbBox[(int)UiPrefabName.WorldBossRankingPanel] = "Prefab/UI/WorldBoss/WorldBossRankingPanel";
        UiPrefbBox[(int)UiPrefabName.WorldBossResultCalculatePanel] = "Prefab/UI/WorldBoss/WorldBossResultCalculatePanel";

        //Ranking
        UiPrefbBox[(int)UiPrefabName.RankingPanel] = "Prefab/UI/Ranking/RankingPanel";

        //Story
        UiPrefbBox[(int)(UiPrefabName.UISequenceEditStory)] = "Prefab/Sequence/Tuto";

        //CD的Timer
        UiPrefbBox[(int)(UiPrefabName.LevelCDTimer)] = "Prefab/UI/LevelUIs/LevelInfo/LevelCDTimer";

        //Quest
        UiPrefbBox[(int)(UiPrefabName.QuestPanel)] = "Prefab/UI/Quest/QuestPanel";
        UiPrefbBox[(int)(UiPrefabName.QuestAchievePanel)] = "Prefab/UI/Quest/QuestAchievePanel";

        //Challenge
        UiPrefbBox[(int)(UiPrefabName.ChallengePanel)] = "Prefab/UI/Challenge/ChallengePanel";
        UiPrefbBox[(int)(UiPrefabName.ChallengeLevelCDTimer)] = "Prefab/UI/Challenge/ChallengeLevelCDTimer";
        UiPrefbBox[(int)(UiPrefabName.ChallengeRulePanel)] = "Prefab/UI/Challenge/ChallengeRulePanel";
        UiPrefbBox[(int)(UiPrefabName.ChallengeWinPanel)] = "Prefab/UI/Challenge/ChallengeWinPanel";
        UiPrefbBox[(int)(UiPrefabName.ChallengeLosePanel)] = "Prefab/UI/Challenge/ChallengeLosePanel";
        UiPrefbBox[(int)(UiPrefabName.ChallengeAwardRulePanel)] = "Prefab/UI/Challenge/ChallengeAwardRule";
        UiPrefbBox[(int)(UiPrefabName.ChallengeStorePanel)] = "Prefab/UI/Challenge/ChallengeStorePanel";

        UiPrefbBox[(int)UiPrefabName.HeroShopPanel] = "Prefab/UI/HeroShop/HeroShopPanel";

        UiPrefbBox[(int)UiPrefabName.HireHeroSuccessPanel] = "Prefab/UI/HeroShop/HireHeroSuccess";

        UiPrefbBox[(int)UiPrefabName.HeroUnlockPopBox] = "Prefab/UI/HeroShop/HeroUnlockPopBox";

        UiPrefbBox[(int)UiPrefabName.EvSuccessPanel] = "Prefab/UI/MsgPanel/EvSuccessPanel";

        //战力
        UiPrefbBox[(int)UiPrefabName.FightingCapacity] = "Prefab/UI/FightingCapacity/FightingCapacity";

        // RoleUpgradeUI and GroupInfoPanel load MercenaryGroup prefabs, so look up the asset by
        // this path string, not by the enum name.
        UiPrefbBox[(int)UiPrefabName.RoleUpgradeUI] = "Prefab/UI/MercenaryGroup/MercenaryGroupLvUp";

        UiPrefbBox[(int)UiPrefabName.GroupInfoPanel] = "Prefab/UI/MercenaryGroup/MercenaryInfoPanel";

        //newbie training camp
        UiPrefbBox[(int)UiPrefabName.NewbieTrainingCampPanel] = "Prefab/UI/NewbieTrainingCamp/NewbieTrainingCampPanel";

        //effect
        UiPrefbBox[(int)UiPrefabName.BlockInputWithPierce] = "Prefab/UI/Effect/BlockInputWithPierce";
        //tutorial
        UiPrefbBox[(int)UiPrefabName.TutoArrow] = "Prefab/UI/Tutorial/TutoArrow";
        UiPrefbBox[(int)UiPrefabName.GetGoodsWay] = "Prefab/UI/GetGoodsWay/GetGoodsWayPanel";

        UiPrefbBox[(int)UiPrefabName.WaysToGetGoods] = "Prefab/UI/GetGoodsWay/GetGoodsWayCellPanel";

        //rune
        UiPrefbBox[(int)UiPrefabName.PrayerPanel] = "Prefab/UI/PrayerPanel/PrayerPanel";
        UiPrefbBox[(int)UiPrefabName.PrayerAwardPanel] = "Prefab/UI/PrayerPanel/PrayerAwardPanel";
        UiPrefbBox[(int)UiPrefabName.RunesHeroSoulPanel] = "Prefab/UI/PrayerPanel/PrayerHeroSoulPanel";
        //signin
        UiPrefbBox[(int)UiPrefabName.SignInPanel] = "Prefab/UI/Activity/SignInPanel";
        UiPrefbBox[(int)UiPrefabName.SignInRulePanel] = "Prefab/UI/Activity/SignInRulePanel";
        UiPrefbBox[(int)UiPrefabName.SystemOpenedPopBoxPanel] = "Prefab/UI/Achievement/SystemOpenedPopBox";
        UiPrefbBox[(int)UiPrefabName.MainTaskPopBoxPanel] = "Prefab/UI/Achievement/MainTaskPopBox";
        UiPrefbBox[(int)UiPrefabName.MysteryStorePanel] = "Prefab/UI/MysteryStore/MysteryStorePanel";

        UiPrefbBox[(int)UiPrefabName.FirstChargeActivity] = "Prefab/UI/BenefitActivity/FirstChargeActivityPanel";

        UiPrefbBox[(int)UiPrefabName.Notice] = "Prefab/UI/Activity/ActivityNoticePanel";

        //挖宝
        UiPrefbBox[(int)UiPrefabName.DigGoldPanel] = "Prefab/UI/DigGoldPanel/DigGoldPanel";

        //终极技
        UiPrefbBox[(int)(UiPrefabName.FinalSkill)] = "Prefab/UI/FinalSkill/FinalSkillPanel";

        //竞技场
        UiPrefbBox[(int)UiPrefabName.ColiseumPanel] = "Prefab/UI/Coliseum/ColiseumPanel";
        UiPrefbBox[(int)UiPrefabName.EditColiseumAttackRolePanel] = "Prefab/UI/Coliseum/AttackQueueEditPanel";
        UiPrefbBox[(int)UiPrefabName.EditDefenceRolePanel] = "Prefab/UI/Coliseum/DefenseQueueEditPanel";
        UiPrefbBox[(int)UiPrefabName.ColisuemStorePanel] = "Prefab/UI/Coliseum/ColisuemStorePanel";
        UiPrefbBox[(int)UiPrefabName.ColisuemRulePanel] = "Prefab/UI/Coliseum/ColiseumRulePanel";
        UiPrefbBox[(int)UiPrefabName.LookTargetInfoPanel] = "Prefab/UI/Coliseum/LookTargetCoilumeInfoPanel";
        UiPrefbBox[(int)UiPrefabName.ReportPanel] = "Prefab/UI/Coliseum/BattleReportPanel";
        UiPrefbBox[(int)UiPrefabName.ColisuemRankPanel] = "Prefab/UI/Coliseum/ColisuemRankPanel";
        UiPrefbBox[(int)UiPrefabName.ColisuemEnemyPanel] = "Prefab/UI/Coliseum/ColiseumEnemyPanel";
        UiPrefbBox[(int)UiPrefabName.ChallengeTargetItem] = "Prefab/UI/Coliseum/ColiseumChallengeTargetItem";

        //提升经验
        UiPrefbBox[(int)UiPrefabName.HeroExpPanle] = "Prefab/UI/HeroShop/HeroExpPanel";

        //许愿
        UiPrefbBox[(int)(UiPrefabName.ArcadeBenefitActivity)] = "Prefab/UI/BenefitActivity/BenefitActivityPanel1";

        //远征
        UiPrefbBox[(int)UiPrefabName.YuanzhengLevelPanel] = "Prefab/UI/Yuanzheng/YuanzhengPanel";
        UiPrefbBox[(int)UiPrefabName.YuanzhengRulePanel] = "Prefab/UI/Yuanzheng/YuanzhengRulePanel";
        UiPrefbBox[(int)UiPrefabName.EditYuanzhengRolePanel] = "Prefab/UI/Yuanzheng/EditYuanzhengRoleQueue";
        UiPrefbBox[(int)UiPrefabName.YuanzhengChestPanel] = "Prefab/UI/Yuanzheng/YuanzhengChestPanel";
        UiPrefbBox[(int)UiPrefabName.YuanzhengStorePanel] = "Prefab/UI/Yuanzheng/YuanzhengStorePanel";

        UiPrefbBox[(int)UiPrefabName.NextOpenSystemPanel] = "Prefab/UI/MercenaryGroup/NextOpenSystemPanel";
    }

    /// <summary>
    /// 界面跳转
    /// </summary>
    ///  delayTime 延时的时间 默认0.7
    public void JumpToUI(UiPrefabName uiprefab, object jumpIdentity,float delayTime=0.7f)
    {
        // StartCoroutine by name accepts a single object argument, so the name, identity and delay
        // are packed into one dictionary whose keys _JumpToUI reads back. Starting by string also
        // lets StopCoroutine("_JumpToUI") cancel pending jumps on this component.
        var par = new Dictionary<string, object>();
        // Stored as a boxed int; _JumpToUI unboxes it with (int) before casting to the enum, so
        // the value type under this key must stay int.
        par.Add("name", (int)uiprefab);
        par.Add("identity", jumpIdentity);
        // Seconds, not frames, despite the key name: the value goes to WaitForSeconds. It is boxed
        // as float, and the (float) unboxing in _JumpToUI needs exactly that type.
        par.Add("frame", delayTime);
        StartCoroutine("_JumpToUI", par);
    }
    public IEnumerator _JumpToUI(object obj)
    {
        var pars = obj as Dictionary<string, object>;
        var uiprefab = (UiPrefabName)((int)pars["name"]);
        var jumpIdentity = pars["identity"];
        float delayTime = (float)pars["frame"];
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the jump waits until time
        // resumes; the default 0.7 means 0.7 game seconds after JumpToUI was called.
        yield return new WaitForSeconds(delayTime);
        GameObject go;
        // The lookup happens after the wait, so a UI shown during the delay is found and one
        // closed during it is not.
        cachePrefab.TryGetValue(uiprefab, out go);
        // Unity's == treats a destroyed GameObject as null, so an entry whose object was destroyed
        // without UnshowUI also ends in the error branch.
        if (go !=null)
        {
            // SendMessage calls every method named JumpToUI on the object's MonoBehaviours; with
            // the default options Unity logs an error if none of them has one.
            go.SendMessage("JumpToUI",jumpIdentity);
        }
        else
        {
            DebugEx.Error("Prefab not found in cache, the prefab's name is " +uiprefab.ToString());
        }
    }


    /// <summary>
    /// Central show path shared by the overloads below and by ShowUIWithoutUpdateZ; the three Show
    /// families differ mainly in which UIMG call they make.
    /// </summary>
    public GameObject ShowUI(UiPrefabName uiprefabpath, bool bmutex, bool bmodal, Vector3 pos, UIEffectType effectType = UIEffectType.None, bool updateZValue = true)
    {
		// The sound plays only when an effect is requested, using the path stored in the sound
		// table under this fixed key; the other Show methods and UnshowUI repeat the same check.
		if (effectType != UIEffectType.None)
			SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);


        GameObject tempGameObject;
        // With updateZValue false, UIMG.ShowUIWithoutUpdateZ gets only the path and effect, so
        // bmutex and bmodal do nothing in that branch.
        if (updateZValue)
        {
            tempGameObject = Singleton<UIMG>.Ins.ShowUI(UiPrefbBox[(int)uiprefabpath], bmutex, bmodal, effectType, true);
        }
        else
        {
            tempGameObject = Singleton<UIMG>.Ins.ShowUIWithoutUpdateZ(UiPrefbBox[(int)uiprefabpath], effectType);
        }
        // Applied after UIMG returns the object; the overloads without a pos argument pass
        // (0,0,0).
        Singleton<UIMG>.Ins.SetUIPosition(tempGameObject, pos);

        // Overwriting instead of adding keeps one entry per name; a plain Add would throw
        // ArgumentException the second time a name is shown.
        if (cachePrefab.ContainsKey(uiprefabpath))
            cachePrefab[uiprefabpath] = tempGameObject;
        else
            cachePrefab.Add(uiprefabpath, tempGameObject);
        // Listeners get the name and instance only after the object is positioned and cached, so a
        // handler can already reach it through cachePrefab.
        Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, uiprefabpath, tempGameObject);
        return tempGameObject;
    }

    /// <summary>
    /// Places the UI at the origin; with the defaults, ShowUI(name) opens a UI that is neither
    /// mutex nor modal, with Z updating and no sound.
    /// </summary>
    public GameObject ShowUI(UiPrefabName uiprefabpath, bool bmutex = false, bool bmodal = false, UIEffectType effectType = UIEffectType.None, bool updateZValue = true)
    {
        return ShowUI(uiprefabpath, bmutex, bmodal, new Vector3(0f, 0f, 0f), effectType, updateZValue);
    }

    /// <summary>
    /// Same sequence as ShowUI but always through UIMG.ShowModelessUI, with no switch for Z
    /// updating.
    /// </summary>
    public GameObject ShowModelessUI(UiPrefabName uiprefabname, bool bmutex, Vector3 pos, UIEffectType effectType = UIEffectType.None)
    {
		if (effectType != UIEffectType.None)
			SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);

        var tempGameObject = Singleton<UIMG>.Ins.ShowModelessUI(UiPrefbBox[(int)uiprefabname], bmutex,effectType);
        Singleton<UIMG>.Ins.SetUIPosition(tempGameObject, pos);

        // Caching and broadcasting match ShowUI, so UnshowUI and JumpToUI handle modeless
        // instances the same way.
        if (cachePrefab.ContainsKey(uiprefabname))
            cachePrefab[uiprefabname] = tempGameObject;
        else
            cachePrefab.Add(uiprefabname, tempGameObject);
        Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, uiprefabname, tempGameObject);
        return tempGameObject;
    }

    /// <summary>
    /// Unlike its ShowModalUI counterpart, bmutex has no default here, so callers must pass it.
    /// </summary>
    public GameObject ShowModelessUI(UiPrefabName uiprefabname, bool bmutex, UIEffectType effectType = UIEffectType.None)
    {
        return ShowModelessUI(uiprefabname, bmutex, new Vector3(0f, 0f, 0f), effectType);
    }


    /// <summary>
    /// Modal counterpart of ShowModelessUI, routed to UIMG.ShowModalUI; caching and the event
    /// broadcast are the same.
    /// </summary>
    public GameObject ShowModalUI(UiPrefabName uiprefabname, bool bmutex, Vector3 pos, UIEffectType effectType = UIEffectType.None)
    {

		if (effectType != UIEffectType.None)
			SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);
        var tempGameObject = Singleton<UIMG>.Ins.ShowModalUI(UiPrefbBox[(int)uiprefabname], bmutex, effectType);
        Singleton<UIMG>.Ins.SetUIPosition(tempGameObject, pos);

        if (cachePrefab.ContainsKey(uiprefabname))
            cachePrefab[uiprefabname] = tempGameObject;
        else
            cachePrefab.Add(uiprefabname, tempGameObject);
        Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, uiprefabname, tempGameObject);
        return tempGameObject;
    }

    /// <summary>
    /// bmutex defaults to false, so ShowModalUI(name) is enough for a plain modal at the origin.
    /// </summary>
    public GameObject ShowModalUI(UiPrefabName uiprefabname, bool bmutex = false, UIEffectType effectType = UIEffectType.None)
    {
        return ShowModalUI(uiprefabname, bmutex, new Vector3(0f, 0f, 0f), effectType);
    }
    /// <summary>
    /// Shortcut for ShowUI with updateZValue false; the false mutex and modal flags it passes are
    /// ignored in that branch.
    /// </summary>
    public GameObject ShowUIWithoutUpdateZ(UiPrefabName uiprefabname, UIEffectType effectType = UIEffectType.None)
    {
        return ShowUI(uiprefabname, false, false, effectType, false);
    }

    /// <summary>
    /// Closes a UI object whether or not this factory opened it: cache cleanup and the destroyed
    /// event happen only for a cached instance, but UIMG.UnshowUI is called in every case.
    /// </summary>
    public void UnshowUI(GameObject uiprefab,UIEffectType effectType=UIEffectType.None)
    {
		if (effectType != UIEffectType.None)
			SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);

        // Linear search over the values, since the cache is keyed by name, not by object; the cost
        // grows with the number of open UIs.
        foreach(UiPrefabName prefabname in cachePrefab.Keys)
        {
            // Unity's == here means a null argument also matches an entry whose object has already
            // been destroyed.
            if (cachePrefab[prefabname] == uiprefab)
            {
                // The event fires before the entry is removed and before UIMG closes the object,
                // so handlers still find the live instance in cachePrefab and in the scene.
                Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName>(AllEvent.UiFactory_Destroyed_Prefab, prefabname);

                cachePrefab.Remove(prefabname);
                // Leaving the loop right after Remove is required: enumerating a Dictionary after
                // changing it throws InvalidOperationException. It also means only the first
                // matching name is cleared.
                break;
            }
        }
        // Runs after the loop even when no cache entry matched, so objects shown by other code are
        // closed here too.
        Singleton<UIMG>.Ins.UnshowUI(uiprefab, effectType);
    }
}
