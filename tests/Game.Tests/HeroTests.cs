using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Cmd;
using GameServer;
using Net;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class HeroTests
{
    private const string kRoot = "UI Root (2D)/";
    private const int kZS = 100100001;
    private const string kDebris = "{\"itemidx\": 120301001, \"templateidx\": 120301001, \"itemnum\": 5}";
    private const string kHero = "{\"herotid\": 100100001, \"herolv\": 3, \"advlv\": 2, \"exptub\": 40, \"quality\": 2, \"qualexp\": 7, "
        + "\"tid_1\": 190000001, \"lev_1\": 2, \"tid_2\": 190000002, \"tid_3\": 190000003, \"tid_4\": 190000004}";

    private static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    // The hire the hero shop sends (its screen is not in the game yet): hero debris for a ZS (or another hero).
    private static void Hire(int code, int template = 120301001, string hero = kHero)
    {
        Server.Ins.Queue("CP_HIRE_HERO", code, code == 0 ? "Hero_Response" : "", hero);
        Server.Ins.Queue("CP_HERO_ITEMS", 0, "ItemList_Response", "{\"list\": [{\"itemidx\": 20, \"templateidx\": 120402001, \"herotid\": 100100001, \"itemnum\": 1}]}");
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_HIRE_HERO, new CreateHero_Request { templateidx = template });
        EngineLoop.Run(5);
    }

    // The next request of the protocol the game sent (its answer is taken from the client).
    private static T Sent<T>(string protocol)
    {
        ServerMsg msg;
        while ((msg = Server.Ins.Receive()) != null && msg.Protocol != protocol)
        {
        }
        return msg.Request.Deserialize<T>();
    }

    // A hired ZS in the team, and the role screen (Role menu) open on it.
    private static void OpenRoleScreen(string items)
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", " + kDebris + items);
        Hire(0);
        Singleton<GlobalMG>.Ins.m_LoginControl.OutFightHeroInit();
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Role");
        EngineLoop.Run(3);
    }

    // The hire reply makes the hero, its gear comes from CP_HERO_ITEMS, one debris is spent; a refused hire alerts.
    [Fact]
    public void HireMakesTheHeroWithItsGearAndShowsIt()
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", " + kDebris);
        Hire(0);

        RoleData hero = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[kZS];
        Assert.Equal(new[] { 3, 2, 2, 40, 7 }, new[] { hero._Level, hero.GetEvoloveStar(), hero.GetQuality(), hero.exptub, hero.expQuality });
        Assert.Equal(2, hero._skillDatas.GetAllTalentSkills()[190000001].CurrentLevel);
        Assert.Contains(hero, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList);
        Assert.Equal(kZS, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[20].heroID);
        Assert.Equal(4, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120301001));
        Assert.Equal("ActorName_ZS", Text(kRoot + "HireHeroSuccess(Clone)/HeroName"));

        Play.ToMainScene();
        Hire(5);
        Assert.Equal("210100005", Text(kRoot + "MsgPanel(Clone)/Message"));
        Assert.False(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(kZS));
    }

    // The role screen (Role menu) and the attribute pop-up show the hero's numbers: level-1 base plus growth
    // for levels 2 and 3 (life 500+2*50, attack 60+2*5, defence 20+2*2), experience over the level's need.
    [Fact]
    public void RoleScreensShowTheAttributesComputedFromTheHero()
    {
        OpenRoleScreen("");
        string rows = kRoot + "RolePanel(Clone)/RoleAttribute/Attribute/item";
        Assert.Equal(new[] { "40/300", "600", "70", "24", "90", "10", "5" },
            new[] { 1, 6, 7, 8, 9, 10, 11 }.Select(i => Text(rows + i + "/value")));
        Assert.Equal("ActorName_ZS", Text(kRoot + "RolePanel(Clone)/RoleAttribute/Name"));

        UiFactory.Ins.ShowModalUI(UiPrefabName.RoleAttriInfoDesc, false);
        EngineLoop.Run(2);
        string desc = kRoot + "RoleAttriInfoDesc(Clone)/m_goAttributeRoot/item";
        Assert.Equal("shuxing_shengmingzhi: [2edb00]600[-]", Text(desc + "1/key"));
        Assert.Equal("shuxing_fangyuli: [2edb00]24[-]", Text(desc + "3/key"));
        Assert.Null(GameObject.Find(desc + "10/key"));
    }

    // An item of the bag load whose herotid names a hero is worn at its place: the role screen's weapon
    // place holds the sword, whose attack (30) the hero's attributes add (70 + 30); strengthened to level 5
    // (10% a level) it adds 45.
    [Theory]
    [InlineData(0, "100")]
    [InlineData(5, "115")]
    public void BagItemsAHeroWearsAreOnItsPlaces(int level, string attack)
    {
        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + "]}");
        Play.EnterGame(Play.kGold + ", {\"itemidx\": 5, \"templateidx\": 120101001, \"itemnum\": 1, \"herotid\": 100100001, \"level\": " + level + "}");
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Role");
        EngineLoop.Run(3);
        Assert.Equal(5, GameObject.Find(kRoot + "RolePanel(Clone)/RoleEquipment/Equip/EquipSolt4").GetComponent<EquipItemSolt>().ItemId);
        Assert.Equal(attack, Text(kRoot + "RolePanel(Clone)/RoleAttribute/Attribute/item7/value"));
    }

    // The role's heroes come on the way to the main scene (its team, asked for its own uid): they are the player's heroes
    // and team, and the Role menu opens the role screen with them; a refused team reply leaves none.
    [Fact]
    public void OwnHeroesLoadFromTheStart()
    {
        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + ", " + kHero.Replace("100100001", "100100002") + "]}");
        Play.EnterGame(Play.kGold);
        PlayerData player = Singleton<DataCenter>.Ins.m_PlayerData;
        RoleData hero = player.m_RoleDatas[kZS];
        Assert.Equal(new[] { kZS, 100100002 }, player.choosedRole.Select(r => r.heroID));
        Assert.Equal(new[] { 3, 2, 2, 40, 2 }, new[] { hero._Level, hero.GetEvoloveStar(), hero.GetQuality(), hero.exptub, hero._skillDatas.GetAllTalentSkills()[190000001].CurrentLevel });
        Assert.Equal(2, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list.Count);
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Role");
        EngineLoop.Run(3);
        Assert.Equal("600", Text(kRoot + "RolePanel(Clone)/RoleAttribute/Attribute/item6/value"));
        Assert.NotNull(GameObject.Find(kRoot + "RolePanel(Clone)/RoleSlot2/ActorIcon 100100002"));

        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 11, "", "");
        Play.EnterGame(Play.kGold);
        Assert.Empty(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas);
    }

    // A team reply is a viewed team (marked: cached per hero and player; a missing role gives an empty list)
    // or else the opponent, named from the chosen role, whose items are asked next.
    [Fact]
    public void TeamRepliesFillTheViewedTeamOrTheOpponent()
    {
        Play.ToMainScene();
        List<int> heard = null;
        NotificationMG.Callback<int, List<int>> onTeam = (uid, ids) => heard = ids;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Recieve_Friend_Team_List, onTeam);
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + "]}");
        Server.Ins.Queue("CP_TEAM_HEROS", (int)SrvErrorCode.SEC_ROLE_NOT_FOUND, "", "");
        CP_TEAM_HEROS_Handler.setMark();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, new GetTeam_Request { uid = 2002 });
        EngineLoop.Run(2);
        Assert.Equal(new[] { kZS }, heard);
        Assert.Equal(3, Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[kZS + "2002"]._Level);
        CP_TEAM_HEROS_Handler.setMark();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, new GetTeam_Request { uid = 2002 });
        EngineLoop.Run(2);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Friend_Recieve_Friend_Team_List, onTeam);
        Assert.Empty(heard);

        bool itemsAsked = false;
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_ARENA_ITEMS, reply => itemsAsked = true);
        Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo = new SimpleRoleInfo { rolename = Encoding.Default.GetBytes("Rival") };
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + "]}");
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, new GetTeam_Request { uid = 3003 });
        EngineLoop.Run(3);
        PlayerData rival = Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer;
        Assert.Equal("Rival", rival.PlayerName);
        Assert.Equal(2, rival.choosedRole[0].GetEvoloveStar());
        Assert.True(itemsAsked);
    }

    // A tap on a team seat takes its hero out (into the hire list) and sends the seats left, empty ones 0;
    // the last hero stays, with the game's alert.
    [Fact]
    public void TeamSeatTapTakesAHeroOutButKeepsTheLast()
    {
        OpenRoleScreen("");
        Hire(0, 120301002, kHero.Replace("100100001", "100100002"));
        Singleton<GlobalMG>.Ins.m_LoginControl.OutFightHeroInit();
        Play.Click(kRoot + "RolePanel(Clone)/RoleSlot1");
        Team_Response team = Sent<Team_Response>("CP_SET_TEAM");
        Assert.Equal(new object[] { 100100002, 0, TeamType.SIEGE_ATTACKER_TEAM }, new object[] { team.sit_1, team.sit_2, team.type });
        Assert.Contains(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[kZS], Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList);

        Play.Click(kRoot + "RolePanel(Clone)/RoleSlot1");
        EngineLoop.Run(2);
        Assert.Single(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole);
        Assert.Equal("210100003", Text(kRoot + "MsgPanel(Clone)/Message"));
    }

    // The loaded heroes sit in the team only (three here): a seat tap takes its hero to the hire list, alone there;
    // with the hire list's three open cells taken (two hires), the next tap is refused with the game's alert.
    [Fact]
    public void LoadedHeroesSitInTheTeamOnlyAndAFullHireListRefusesATap()
    {
        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + ", " + kHero.Replace("100100001", "100100002") + ", " + kHero.Replace("100100001", "100109002") + "]}");
        Play.EnterGame(Play.kGold + ", " + kDebris);
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Role");
        EngineLoop.Run(3);
        Play.Click(kRoot + "RolePanel(Clone)/RoleSlot1");
        Team_Response team = Sent<Team_Response>("CP_SET_TEAM");
        Assert.Equal(new[] { 100100002, 100109002, 0 }, new[] { team.sit_1, team.sit_2, team.sit_3 });
        Assert.Equal(new[] { kZS }, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Select(r => r.heroID));

        Hire(0);
        Hire(0);
        Play.Click(kRoot + "RolePanel(Clone)/RoleSlot1");
        EngineLoop.Run(2);
        Assert.Equal("210100002", Text(kRoot + "MsgPanel(Clone)/Message"));
    }

    // The star screen compares the numbers given from before with the hero's now; the quality screen shows the
    // old and new quality and the talent the new quality opens (learnt at level 1).
    [Fact]
    public void GrowthScreensCompareBeforeWithTheHeroNow()
    {
        OpenRoleScreen("");
        RoleData hero = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[kZS];
        ShopHeroData shop = Singleton<HeroShopMG>.Ins.shopHerosList.Find(h => h.heroShopConfig.ActorHeroID == kZS);
        UiFactory.Ins.ShowModalUI(UiPrefabName.StarEvolve, false).GetComponent<StarEvolve>().setStarEvolvePanel(shop, 500, 60, 20);
        EngineLoop.Run(2);
        string star = kRoot + "StarEvolve(Clone)/";
        Assert.Equal(new[] { "500", "600", "60", "70", "24" }, new[] { star + "lifeSlot/numBefore", star + "lifeSlot/numAfter", star + "offenseSlot/numBefore", star + "offenseSlot/numAfter", star + "defendSlot/numAfter" }.Select(Text));
        Assert.Equal(new[] { 1, 2 }, new[] { "heroAvatarBefore", "heroAvatarAfter" }.Select(a => GameObject.Find(star + a + "/StarLayer").GetComponentsInChildren<Transform>(false).Length - 1));

        UpQualityUIScript quality = UiFactory.Ins.ShowModalUI(UiPrefabName.UpQualityPanel, false).GetComponent<UpQualityUIScript>();
        quality.setBeforeHeroData(hero);
        hero.SetQuality(3, true);
        quality.setCurHeroData(hero);
        EngineLoop.Run(2);
        string up = kRoot + "UpQualityPanel(Clone)/";
        Assert.Equal(new[] { "slot_2_1", "slot_3_1" }, new[] { "BeforeHeroAvatarSlot", "CurHeroAvatarSlot" }.Select(a => GameObject.Find(up + a + "/HeroQualitySprite").GetComponent<UISprite>().spriteName));
        Assert.Equal("TalentSkillopen_06TalentName_Whirlwind", Text(up + "m_lblTalentSkillTitle"));
    }

    // The combine screen counts the recipe's material and gold from the bag; short of the material its buttons
    // are off; with it they send the recipe, and the reply's items are shown.
    [Fact]
    public void CombineIsRefusedWhenShortSendsTheRecipeAndShowsTheReply()
    {
        Play.ToMainScene();
        HeroAdvancedCombinePanelLogic.Create(120402001, 1);
        EngineLoop.Run(2);
        string panel = kRoot + "CombinePanel(Clone)/";
        Assert.Equal("3[ff0000](0)[-]", Text(panel + "m_lblItemNumList/Num1"));
        Assert.Equal("1000([098C2B]5000[-])", Text(panel + "m_lblGoldCost"));
        Assert.False(GameObject.Find(panel + "m_goCombineOneBtn").GetComponent<UIButton>().isEnabled);

        Server.Ins.Push("CP_ITEM_COMBINE", 0, "ItemList_Response", "{\"list\": [" + kDebris + "]}");
        EngineLoop.Run(2);
        Assert.Equal("3[50b73d](5)[-]", Text(panel + "m_lblItemNumList/Num1"));
        Play.Click(panel + "m_goCombineOneBtn");
        ItemCombine_Request request = Sent<ItemCombine_Request>("CP_ITEM_COMBINE");
        Assert.Equal(new object[] { 600000001, false }, new object[] { request.combine_idx, request.combine_all });

        Server.Ins.Push("CP_ITEM_COMBINE", 0, "ItemList_Response", "{\"list\": [{\"itemidx\": 21, \"templateidx\": 120402001, \"itemnum\": 1}]}");
        EngineLoop.Run(2);
        Assert.Equal("1[50b73d](1)[-]", Text(panel + "m_lblHasItemNum"));
    }

    // The Gem menu opens the combine screen on its recipe; a gold change refreshes the recipe's gold.
    [Fact]
    public void GemMenuOpensTheCombineScreenOnARecipeThatFollowsTheGold()
    {
        Play.ToMainScene();
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Gem");
        EngineLoop.Run(2);
        Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrencyNum(ResourceType.GOLD, 800);
        Assert.Equal("1000([ff0000]800[-])", Text(kRoot + "CombinePanel(Clone)/m_lblGoldCost"));
    }

    // The mystery store a way jumps to opens over the role screen and leaves it shown: a buy takes the gold
    // and the role screen's star-up count follows the bag.
    [Fact]
    public void MysteryStoreOverTheRoleScreenLeavesItShownAndABuyRefreshesIt()
    {
        OpenRoleScreen("");
        Server.Ins.Queue("CP_LOAD_MSHOP", 0, "MshopData", "{\"autoupts\": 2100000000, \"list\": [{\"shoptid\": 510000001, \"itemtid\": 120301001, \"num\": 3, \"isbuy\": 1}]}");
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(240000001);
        EngineLoop.Run(3);
        Server.Ins.Queue("CP_BUY_MSHOPITEM", 0, "ItemList_Response", "{\"list\": [{\"itemidx\": 120301001, \"templateidx\": 120301001, \"itemnum\": 8}]}");
        Play.Click(kRoot + "MysteryStorePanel(Clone)/StoreItemNode/MysteryStoreItemArea(Clone)/Offset/ItemColumn1/Button");
        EngineLoop.Run(3);
        Assert.Equal(4700, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));
        Assert.Equal("20([B22222]8[-])", Text(kRoot + "RolePanel(Clone)/RoleEquipment/UpStarExpLaber"));
    }

    // The role screen's potion screen gives each of the player's heroes its slot: level, stars and bar; a tap
    // with no potion chosen is refused with the client's alert; with one chosen it spends one (CP_CONSUME_ITEM).
    [Fact]
    public void ExperienceSlotRefusesWithoutAPotionAndSpendsOneWithIt()
    {
        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + "]}");
        Play.EnterGame(Play.kGold + ", " + kDebris + ", {\"itemidx\": 120604005, \"templateidx\": 120604005, \"itemnum\": 5}");
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Role");
        EngineLoop.Run(3);
        Play.Click(kRoot + "RolePanel(Clone)/RoleEquipment/AddHeroExpBtn");
        EngineLoop.Run(2);
        // The gold changes: the role screen hidden under it is refreshed too.
        Server.Ins.Push("CP_ITEM_COMBINE", 0, "ItemList_Response", "{\"list\": [" + Play.kGold.Replace("5000", "4000") + "]}");
        EngineLoop.Run(2);
        Assert.Equal("4000", Text(Play.kMainScene + "Gold"));
        string path = kRoot + "HeroExpPanel(Clone)/HeroGrid/HeroExpItem(Clone)/";
        HeroExpItemSlot slot = GameObject.Find(path.TrimEnd('/')).GetComponent<HeroExpItemSlot>();
        Assert.Equal(new[] { "3", "40/300", "[1e90ff]ActorName_ZS[-]" }, new[] { Text(path + "HeroDegreeLabel"), Text(path + "heroExpNumBar/num"), Text(path + "HeroName") });
        Assert.Equal(2, slot.m_goStarList.Count(t => t.gameObject.activeSelf));

        HeroExpLogic.ms_iCurrentSelectExpDrugType = 0;
        Play.Click(path.TrimEnd('/'));
        Assert.Equal("210100121", Text(kRoot + "MsgPanel(Clone)/Message"));
        HeroExpLogic.ms_iCurrentSelectExpDrugType = 120604005;
        Server.Ins.Queue("CP_CONSUME_ITEM", 0, "", "");
        Play.Click(path.TrimEnd('/'));
        EngineLoop.Run(3);
        HeroExpLogic.ms_iCurrentSelectExpDrugType = 0;
        Assert.Equal(4, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[120604005].itemnum);
    }

    // Experience: a potion's worth carries the hero over each level's need (ActorExp) up to the cap (corps level
    // plus the HeroLevel setting), where it stops at the need.
    [Theory]
    [InlineData(3, 40, 100, 3, 140, 300)]
    [InlineData(3, 40, 300, 4, 40, 400)]
    [InlineData(4, 0, 5000, 5, 500, 500)]
    public void ExperienceLevelsTheHeroUpToTheCap(int level, int exp, int add, int toLevel, int toExp, int need)
    {
        Play.ToMainScene();
        RoleData hero = RoleDataMG.GetRoleDataForPlayer(kZS, level);
        hero.exptub = exp;
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[kZS] = hero;
        int heroExp, expTub, heroLv;
        float fill = HeroExpLogic.GetHeroExpInfo(kZS, add, out heroExp, out expTub, out heroLv);
        Assert.Equal(new[] { toLevel, toExp, need }, new[] { heroLv, heroExp, expTub });
        Assert.Equal((float)toExp / need, fill);
    }

    // The role screen's equipment places show what the hero wears; a bag item put on (the bag's drop) goes to
    // its place and the server is told; an item the hero's profession can't wear is refused with the game's alert.
    [Fact]
    public void EquipmentScreenWearsABagItemAndRefusesAMismatch()
    {
        OpenRoleScreen(", {\"itemidx\": 30, \"templateidx\": 120101001, \"itemnum\": 1}, {\"itemidx\": 31, \"templateidx\": 120102001, \"itemnum\": 1}");
        RoleEquipmentUiScript screen = GameObject.Find(kRoot + "RolePanel(Clone)/RoleEquipment").GetComponent<RoleEquipmentUiScript>();
        ClickableSlotLogic dropped = new GameObject("Dropped").AddComponent<ClickableSlotLogic>();
        dropped.ItemId = 30;
        Assert.True(screen.AddEquipmentResource(dropped));
        WearItem_Request wear = Sent<WearItem_Request>("CP_WEAR_EQUIP");
        Assert.Equal(new[] { kZS, 30, 0 }, new[] { wear.heroidx, wear.onitem, wear.downitem });
        Assert.Equal(30, GameObject.Find(kRoot + "RolePanel(Clone)/RoleEquipment/Equip/EquipSolt4").GetComponent<EquipItemSolt>().ItemId);
        Assert.Equal(30, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[kZS]._equipments[(int)HeroEquipType.HandWepen]);

        dropped.ItemId = 31;
        Assert.False(screen.AddEquipmentResource(dropped));
        Assert.Equal("210100007", Text(kRoot + "MsgPanel(Clone)/Message"));

        // With the team's second hero (an FS) selected, the sword is checked against the FS, not the first hero.
        Play.Boot();
        Server.Ins.Queue("CP_TEAM_HEROS", 0, "HeroList_Response", "{\"list\": [" + kHero + ", " + kHero.Replace("100100001", "100100002") + "]}");
        Play.EnterGame(Play.kGold + ", {\"itemidx\": 30, \"templateidx\": 120101001, \"itemnum\": 1}");
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 1;
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Role");
        EngineLoop.Run(3);
        dropped = new GameObject("Dropped").AddComponent<ClickableSlotLogic>();
        dropped.ItemId = 30;
        Assert.False(GameObject.Find(kRoot + "RolePanel(Clone)/RoleEquipment").GetComponent<RoleEquipmentUiScript>().AddEquipmentResource(dropped));
        Assert.Equal(0, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[kZS]._equipments[(int)HeroEquipType.HandWepen]);
    }

    // A gem put on is reported done; one taken off comes back as the updated item and the slot is told; the
    // equipment's level is saved to the local PlayerData row of its slot.
    [Fact]
    public void UnequippedGemUpdatesTheItemAndEquipmentLevelIsSaved()
    {
        Play.ToMainScene();
        bool mounted = false;
        NotificationMG.Callback onMounted = () => mounted = true;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gem_Mounting_Finish, onMounted);
        Server.Ins.Queue("CP_EQUIP_GEM", 0, "", "");
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_EQUIP_GEM, new EquipGem_Request());
        EngineLoop.Run(2);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Gem_Mounting_Finish, onMounted);
        Assert.True(mounted);

        int unmounted = 0;
        NotificationMG.Callback<int> onUnmounted = idx => unmounted = idx;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gem_UnMounting_Finish, onUnmounted);
        Server.Ins.Queue("CP_UNEQUIP_GEM", 0, "ItemData_Response", "{\"itemidx\": 20, \"templateidx\": 120402001, \"itemnum\": 1, \"hole_1\": 0}");
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UNEQUIP_GEM, null);
        EngineLoop.Run(2);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Gem_UnMounting_Finish, onUnmounted);
        Assert.Equal(20, unmounted);
        Assert.Equal(120402001, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[20]._ConfigId);

        string old = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DIR");
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DIR", Path.Combine(Path.GetTempPath(), "userdb-" + Guid.NewGuid().ToString("N")));
        try
        {
            Singleton<DataBaseMG>.Ins.initialize();
            PlayerDataLocal local = Singleton<DataCenter>.Ins.mLocalDataMg.m_PlayerDataLocal;
            local.GetConfig();
            local.InsertIntoDB(new[] { "Equip3", "", "3", "1" });
            new EquipData { listId = 3, currentLevel = 7 }.Serialization();
            List<string> row = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.UserDB, "PlayerData").Single(r => r[2] == "3");
            Assert.Equal("7", row[3]);
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DIR", old);
            Singleton<DataBaseMG>.Ins.initialize();
        }
    }
}
