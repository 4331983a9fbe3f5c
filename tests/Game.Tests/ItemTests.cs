using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

public class ItemTests
{
    private const string kRoot = "UI Root (2D)/";
    private const string kWays = kRoot + "GetGoodsWayPanel(Clone)/";
    private const string kStore = kRoot + "MysteryStorePanel(Clone)/";
    private const string kColumn = kStore + "StoreItemNode/MysteryStoreItemArea(Clone)/Offset/ItemColumn1/";
    private const string kToken = "{\"itemidx\": 2, \"templateidx\": 120603002, \"itemnum\": 120}";
    private const string kEnergy = "{\"itemidx\": 3, \"templateidx\": 120603003, \"itemnum\": 60}";

    private static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    // The ways screen of the item, and its count text; the screen stays open until the next one.
    private static string Ways(int item, int need)
    {
        GameObject old = GameObject.Find(kWays);
        if (old != null)
        {
            UiFactory.Ins.UnshowUI(old);
        }
        EngineLoop.Run(1);
        GetGoodWayPanelUIScript.Create(item, need);
        return Text(kWays + "NumLabel");
    }

    private static int Currency(ResourceType type)
    {
        return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(type);
    }

    // The Gem menu's combine screen, its gold button: the gold's ways, one cell per jump; the first (the
    // mystery store) needs corps level 1: at 0 its tap opens nothing, at 1 it jumps.
    [Fact]
    public void GoldWaysListTheirJumpsAndALockedOneOpensNothing()
    {
        Play.ToMainScene();
        Play.Click(Play.kMainScene + "HorizontalMoveContent/Gem");
        EngineLoop.Run(3);
        Play.Click(kRoot + "CombinePanel(Clone)/m_goAddGoldBtn");
        Play.Click(kRoot + "CombinePanel(Clone)/m_goClosedBtn");
        EngineLoop.Run(3);

        Assert.Equal("[ff8c00]Item_Gold[-]", Text(kWays + "NameLabel"));
        Assert.Equal("1([B22222]0[-])", Text(kWays + "NumLabel"));
        Assert.Equal(new[] { "Jump_MysteryStore", "Jump_Vip", "Jump_BuyEnergy" },
            GameObject.Find(kWays + "WayGrid").GetComponentsInChildren<GetWayCellPanelUIScript>(false).Select(c => c.NameLable.text));
        string way = kWays + "WayGrid/GetGoodsWayCellPanel(Clone)/WayBtn";
        Play.Click(way);
        EngineLoop.Run(3);
        Assert.Null(GameObject.Find(kStore));
        Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel = 1;
        Play.Click(way);
        EngineLoop.Run(3);
        Assert.NotNull(GameObject.Find(kStore));
    }

    // The ways screen shows the need against what the bag holds (none asked: nothing; short: red; enough: green);
    // an item with the no-way jump shows that jump's name and no cells.
    [Fact]
    public void WaysScreenShowsNeedAgainstOwnedOrNoWay()
    {
        Play.Boot();
        Play.EnterGame("{\"itemidx\": 120301001, \"templateidx\": 120301001, \"itemnum\": 5}");
        Assert.Equal(new[] { "", "9([B22222]5[-])", "2([098C2B]5[-])" }, new[] { 0, 9, 2 }.Select(need => Ways(120301001, need)));
        Assert.Equal("[b23aee]Item_HeroDebris_ZS[-]", Text(kWays + "NameLabel"));
        Ways(120402001, 1);
        Assert.Equal("Jump_None", Text(kWays + "NoneLabel"));
        Assert.Empty(GameObject.Find(kWays + "WayGrid").GetComponentsInChildren<GetWayCellPanelUIScript>(false));
    }

    // The item panel (chat's show-item button) shows the bag's page 4 (pack type 4); a tap on an item tells
    // the screen which one; a tap on the panel closes it.
    [Fact]
    public void ItemPanelShowsTheBagPageAndATapPicksAnItem()
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", {\"itemidx\": 7, \"templateidx\": 120301001, \"itemnum\": 5}");
        int picked = 0;
        NotificationMG.Callback<ClickableSlotLogic> onPick = slot => picked = slot.ItemId;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Show_Bag_Item, onPick);
        UiFactory.Ins.ShowModalUI(UiPrefabName.ShowItemPanel, false, UIEffectType.PopOut);
        EngineLoop.Run(2);

        string grid = kRoot + "ShowItemPanel(Clone)/BagUI/ItemGrid";
        Assert.Equal(new[] { "7" }, GameObject.Find(grid).GetComponentsInChildren<ClickableSlotLogic>(false).Select(c => c.name));
        Assert.Equal("5", Text(grid + "/7/ItemNum"));
        Play.Click(grid + "/7");
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Show_Bag_Item, onPick);
        Assert.Equal(7, picked);
        Play.Click(kRoot + "ShowItemPanel(Clone)");
        EngineLoop.Run(2);
        Assert.Null(GameObject.Find(kRoot + "ShowItemPanel(Clone)"));
    }

    // The mystery store lists the category's goods (price = unit price x count), buys one (the reply's items
    // go to the bag, the price is taken, the cell shows bought) and refuses one the player can't pay.
    [Fact]
    public void MysteryStoreListsByCategoryBuysOneAndRefusesTooDear()
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", " + kToken);
        Server.Ins.Queue("CP_LOAD_MSHOP", 0, "MshopData", "{\"autoupts\": 2100000000, \"list\": [{\"shoptid\": 510000001, \"itemtid\": 120301001, \"num\": 2, \"isbuy\": 1}, {\"shoptid\": 510000002, \"itemtid\": 120402001, \"num\": 1, \"isbuy\": 1}]}");
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(240000001);
        EngineLoop.Run(3);
        Assert.Equal(new[] { "Item_HeroDebris_ZS", "200" }, new[] { Text(kColumn + "ItemNameLabel"), Text(kColumn + "PriceNode/PriceCount") });

        Server.Ins.Queue("CP_BUY_MSHOPITEM", 0, "ItemList_Response", "{\"list\": [{\"itemidx\": 10, \"templateidx\": 120301001, \"itemnum\": 2}]}");
        Play.Click(kColumn + "Button");
        EngineLoop.Run(3);
        Assert.Equal(4800, Currency(ResourceType.GOLD));
        Assert.Equal(2, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[10].itemnum);
        Assert.NotNull(GameObject.Find(kColumn + "HasBuy"));
        Assert.Equal("210100012", Text(kRoot + "MsgPanel(Clone)/Message"));
        Play.Click(kRoot + "MsgPanel(Clone)/OkButton");

        Play.Click(kStore + "DrawingEquipmentBtn");
        Assert.Equal("500", Text(kColumn + "PriceNode/PriceCount"));
        Play.Click(kColumn + "Button");
        EngineLoop.Run(3);
        Assert.Equal("210100101", Text(kRoot + "MsgPanel(Clone)/Message"));
        Assert.Equal(120, Currency(ResourceType.TOKEN));
    }

    // The order check after the loads sets VIP and adds the tokens bought; the VIP screen shows the progress
    // and a page per level: a gift taken turns its button off, a level above the player's keeps it off.
    [Fact]
    public void OrderCheckSetsVipAndTheVipScreenShowsItsPages()
    {
        Play.Boot();
        Server.Ins.Queue("CP_ORDERS_CHECK", 0, "BusinessCheck_Response", "{\"viplevel\": 1, \"vipexp\": 300, \"tokennum\": 300, \"product_idx_list\": [1]}");
        Play.EnterGame(Play.kGold + ", " + kToken);
        Assert.Equal(420, Currency(ResourceType.TOKEN));

        Server.Ins.Queue("CP_LOAD_VIP", 0, "VIPData", "{\"energycount\": 1}");
        Singleton<PanelJumpMG>.Ins.JumpByPanelType(PanelType.Vip, null);
        EngineLoop.Run(3);
        string vip = kRoot + "VIPPanel(Clone)/";
        string page = vip + "VIPUIGrid/VIPDescItem(Clone)/";
        Assert.Equal(new[] { "300/500", "VIP1", "100" }, new[] { Text(vip + "ChargeProgressSlilerLabel"), Text(page + "VIPLevelLabelLeft"), Text(page + "NeeddedGem") });
        Assert.Equal(new[] { "1000", "10" }, GameObject.Find(page + "AwardItemLayer").GetComponentsInChildren<AwardItemSlot>(false).Select(a => a.NumLabel.text));

        Play.Click(page + "GetRewardBtn");
        Assert.Equal("Vip_Gift_Taken", Text(page + "GetRewardBtn/Label"));
        Assert.False(GameObject.Find(page + "GetRewardBtn").GetComponent<UIButton>().isEnabled);
        Assert.True(BenefitActivityData.IsPostingActive(Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170001001)));
        Play.Click(vip + "RightArrow");
        EngineLoop.Run(2);
        Assert.Equal("VIP2", Text(page + "VIPLevelLabelLeft"));
        Assert.False(GameObject.Find(page + "GetRewardBtn").GetComponent<UIButton>().isEnabled);
    }

    // With no gift to take (VIP 0) the screen walks levels 1 to 10 and opens on VIP 1; the left arrow wraps to 10.
    [Fact]
    public void VipScreenWithNoGiftToTakeOpensOnVip1()
    {
        Play.Boot();
        Server.Ins.Queue("CP_ORDERS_CHECK", 0, "BusinessCheck_Response", "{\"vipexp\": 50}");
        Play.EnterGame(Play.kGold);
        Server.Ins.Queue("CP_LOAD_VIP", 0, "VIPData", "{\"energycount\": 1}");
        Singleton<PanelJumpMG>.Ins.JumpByPanelType(PanelType.Vip, null);
        EngineLoop.Run(3);
        string page = kRoot + "VIPPanel(Clone)/VIPUIGrid/VIPDescItem(Clone)/";
        Assert.Equal("VIP1", Text(page + "VIPLevelLabelLeft"));
        Play.Click(kRoot + "VIPPanel(Clone)/LeftArrow");
        EngineLoop.Run(2);
        Assert.Equal("VIP10", Text(page + "VIPLevelLabelLeft"));
    }

    // An energy buy costs 50 + 10 per buy today and gives 60 + 10 per buy; the server's yes adds the energy
    // and takes the tokens; the VIP level's daily buys (3) used up turn the button off; short of tokens, refused.
    [Fact]
    public void EnergyBuysCostMoreEachTimeUpToTheVipLimit()
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", " + kToken + ", " + kEnergy);
        Server.Ins.Queue("CP_LOAD_VIP", 0, "VIPData", "{\"energycount\": 1}");
        Singleton<PanelJumpMG>.Ins.JumpByPanelType(PanelType.BuyEnergy, null);
        EngineLoop.Run(3);
        string panel = kRoot + "EnergyChargePabel(Clone)/";
        Assert.Equal(new[] { "60", "70", "2 buys left today" }, new[] { Text(panel + "GemCostLabel"), Text(panel + "EnergyNumLabel"), Text(panel + "CurrentEnergyChargeTimeslabel") });

        Server.Ins.Queue("CP_BUY_VIPENERGY", 0, "", "");
        Play.Click(panel + "EnergyChargeBtn");
        EngineLoop.Run(3);
        Assert.Equal(new[] { 130, 60 }, new[] { Currency(ResourceType.ENERGY), Currency(ResourceType.TOKEN) });
        Assert.Equal("70", Text(panel + "GemCostLabel"));
        Play.Click(kRoot + "MsgPanel(Clone)/OkButton");
        Play.Click(panel + "EnergyChargeBtn");
        EngineLoop.Run(3);
        Assert.Equal("210100101", Text(kRoot + "MsgPanel(Clone)/Message"));

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.VIP_Buy_Energy_Success);
        Assert.Equal("0 buys left today", Text(panel + "CurrentEnergyChargeTimeslabel"));
        Assert.False(GameObject.Find(panel + "EnergyChargeBtn").GetComponent<UIButton>().isEnabled);
    }

    // The energy menu's rows jump by the EnetgyMenu setting; a row above the corps level is locked.
    [Fact]
    public void EnergyMenuRowsJumpOrAreLocked()
    {
        Play.ToMainScene();
        Server.Ins.Queue("CP_LOAD_VIP", 0, "VIPData", "{}");
        UiFactory.Ins.ShowModalUI(UiPrefabName.EnergyMenuPanel, false);
        EngineLoop.Run(2);
        string rows = kRoot + "EnergyMenuPanel(Clone)/ScrollList/";
        Assert.Equal("prefabs_28_01", Text(rows + "Quest2/GotoBtn/Label"));
        Assert.False(GameObject.Find(rows + "Quest2/GotoBtn").GetComponent<UIButton>().isEnabled);
        Play.Click(rows + "Quest1/GotoBtn");
        EngineLoop.Run(3);
        Assert.Null(GameObject.Find(kRoot + "EnergyMenuPanel(Clone)"));
        Assert.NotNull(GameObject.Find(kRoot + "EnergyChargePabel(Clone)"));
    }

    // A purchase goes to the store's Java side, which never answers: nothing is granted and a failed pay is
    // told; only a pay the store confirms (here this test's own call) is checked with the server, which grants.
    [Fact]
    public void PurchaseGoesToTheStoreWhichAnswersUnpaid()
    {
        Play.Boot();
        Play.EnterGame(Play.kGold + ", " + kToken);
        List<string> log = new List<string>();
        System.Action<LogType, string> onLog = (type, text) => log.Add(text);
        Application.logMessageReceived += onLog;
        LibGooglePlaySDKInterface store = new LibGooglePlaySDKInterface();
        store.InitializePlatform();
        store.PurchaseAsyn(new Dictionary<string, object> { { "OrderID", "42" }, { "IDString", "token_300" }, { "ProdPrice", "0.99" }, { "Currency", "USD" } });
        EngineLoop.Run(5);
        Application.logMessageReceived -= onLog;
        Assert.Contains(log, l => l.EndsWith(".IabPay(token_300, 42)"));
        Assert.Equal(120, Currency(ResourceType.TOKEN));
        Singleton<GlobalMG>.Ins.m_ChargeController.PayResultCallBack(false, null);
        Assert.Equal("210000110", Text(kRoot + "MsgPanel(Clone)/Message"));

        Server.Ins.Queue("CP_ORDERS_CHECK", 0, "BusinessCheck_Response", "{\"viplevel\": 2, \"tokennum\": 300}");
        Singleton<GlobalMG>.Ins.m_ChargeController.PayResultCallBack(true, null);
        EngineLoop.Run(3);
        Assert.Equal(new[] { 420, 2 }, new[] { Currency(ResourceType.TOKEN), Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel });
    }

    // A receipt saved by an earlier purchase is sent again after the loads; the server's confirmation reaches
    // the store's receiver (made at the platform's start, as in a new process), which drops it and checks the orders.
    [Fact]
    public void SavedReceiptIsConfirmedDroppedAndOrdersChecked()
    {
        typeof(GooglePlaySDKReceiver).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Play.Boot();
        PlatformMG.Ins.m_PaymentDataMGInstance.savePayJsonFile("42", new Dictionary<string, object> { { "orderId", "42" }, { "orderJson", "{}" }, { "signState", "sig" } });
        Server.Ins.Queue("CP_ORDERS_CHECK", 0, "BusinessCheck_Response", "{\"viplevel\": 1}");
        Server.Ins.Queue("CP_ORDERS_CHECK", 0, "BusinessCheck_Response", "{\"viplevel\": 1, \"tokennum\": 300}");
        Play.EnterGame(Play.kGold + ", " + kToken);
        Assert.Empty(PlatformMG.Ins.m_PaymentDataMGInstance.payJson());
        Assert.Equal(420, Currency(ResourceType.TOKEN));
    }
}
