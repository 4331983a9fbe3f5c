using Cmd;
using ProtoBuf;

/// <summary>
/// Holds the arcade's data, its rank list and a run's reward; each request registers its reply's
/// handler, which removes itself, so one request gets one handling.
/// </summary>
public class ArcadeMG : Singleton<ArcadeMG>
{
    public ArcadeData m_ArcadeData = new ArcadeData();
    // The floors and counters as the server last sent them.
    public ProGrd_Response _ArcadeData = new ProGrd_Response();
    // The player's place in the last rank list, 0 when not in it.
    public int _CurrentRank;
    public RankingList _RankingList = new RankingList();
    // The items the last run or sweep gave.
    public ItemList_Response _ArcadeRewardItems = new ItemList_Response();

    public delegate void ArcadeEnterCallback(bool isSuccess);
    private ArcadeEnterCallback m_EnterCallback;

    // Asks the server for the arcade's data; the reply refreshes an open arcade screen.
    public void RequestArcadeData()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_TOWER, OnArcadeData);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_TOWER, null);
    }

    private void OnArcadeData(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_TOWER, OnArcadeData);
        byte[] data = (byte[])EventData.Second(_Obj);
        if ((ushort)EventData.First(_Obj) != 0 || data == null)
        {
            return;
        }
        _ArcadeData = SerializerFunc.Deserialize<ProGrd_Response>(data);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadePanel_Display_Entrance);
    }

    // Opens the arcade screen, its line-up starting from the player's heroes; bRefresh asks for its data again
    // first (a finished run changed it).
    public void ShowArcadePanel(bool bRefresh)
    {
        Singleton<GlobalMG>.Ins.m_LoginControl.ArcadeOutFightHeroInit();
        if (bRefresh)
        {
            RequestArcadeData();
        }
        UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeLevelPanel, false, UIEffectType.SwitchIn);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadePanel_Display_Entrance);
    }

    // Asks to enter the floor, the spinner (showSpin) up until the answer hides it; the callback hears whether
    // the server let the player in.
    public void RequestArcadeEnter(int templateidx, bool showSpin, ArcadeEnterCallback callback)
    {
        if (showSpin)
        {
            MoreMessageSpin.Ins.Show();
        }
        m_EnterCallback = callback;
        ProGrd_Request request = new ProGrd_Request();
        request.templateidx = templateidx;
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_PROGRD, OnArcadeEnter);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ENTER_PROGRD, request);
    }

    private void OnArcadeEnter(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ENTER_PROGRD, OnArcadeEnter);
        MoreMessageSpin.Ins.Hide();
        if (m_EnterCallback != null)
        {
            m_EnterCallback((ushort)EventData.First(_Obj) == 0);
        }
    }

    // Tells the server how the run on the current floor ended (a sweep counts as won); the reply
    // carries the reward, and the data is asked again.
    public void RequestArcadeResult(bool isWin, bool isMopup)
    {
        ProGrd_Request request = new ProGrd_Request();
        request.templateidx = _ArcadeData.templateidx;
        request.result = isWin ? 1 : 0;
        request.type = isMopup ? 1 : 0;
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_PROGRD_RESULT, OnArcadeReward);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_PROGRD_RESULT, request);
    }

    // Sweeps every floor from the current one to the highest cleared.
    public void RequestArcadeOneKeyMopup()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_PROGRD_MOPUP, OnArcadeReward);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_PROGRD_MOPUP, null);
    }

    private void OnArcadeReward(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_PROGRD_RESULT, OnArcadeReward);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_PROGRD_MOPUP, OnArcadeReward);
        byte[] data = (byte[])EventData.Second(_Obj);
        if ((ushort)EventData.First(_Obj) != 0 || data == null)
        {
            return;
        }
        _ArcadeRewardItems = SerializerFunc.Deserialize<ItemList_Response>(data);
        Singleton<NotificationMG>.Ins.Broadcast<ItemList_Response>(AllEvent.Items_Add_With_Srv, _ArcadeRewardItems);
        // A floor's run in a level: its result screen follows.
        if (ClientLogic.Ins != null)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result);
        }
        RequestArcadeData();
    }

    // Back to the first floor with a free reset.
    public void RequestArcadeReset()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RESET_PROGRD, OnArcadeChanged);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_RESET_PROGRD, null);
    }

    // Buys a reset for the gold of the "DungeonResetGold" setting.
    public void RequestBuyArcadeResetTime()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_BUY_PROGRD_RESET, OnArcadeChanged);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_PROGRD_RESET, null);
    }

    private void OnArcadeChanged(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RESET_PROGRD, OnArcadeChanged);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_BUY_PROGRD_RESET, OnArcadeChanged);
        if ((ushort)EventData.First(_Obj) == 0)
        {
            RequestArcadeData();
        }
    }

    // Asks for the rank list and shows it.
    public void ShowAracdeRankPanel()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_PROGRD_RANK, OnArcadeRank);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_PROGRD_RANK, null);
    }

    private void OnArcadeRank(object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_PROGRD_RANK, OnArcadeRank);
        byte[] data = (byte[])EventData.Second(_Obj);
        if ((ushort)EventData.First(_Obj) != 0 || data == null)
        {
            return;
        }
        _RankingList = SerializerFunc.Deserialize<RankingList>(data);
        RankingData self = _RankingList.list.Find(x => x.rolename == Singleton<DataCenter>.Ins.m_PlayerData.PlayerName);
        _CurrentRank = self == null ? 0 : self.ranking;
        UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeRankPanel, false, UIEffectType.None);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadePanel_Display_Entrance);
    }
}
