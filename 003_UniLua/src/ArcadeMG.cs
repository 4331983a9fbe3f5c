// 街机: holds the arcade's data.
public class ArcadeMG : Singleton<ArcadeMG>
{
    public ArcadeData m_ArcadeData = new ArcadeData();

    // Asks the server for the arcade's data.
    public void RequestArcadeData()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_TOWER, null);
    }

    // Opens the arcade screen; bRefresh asks for its data again first (a finished run changed it).
    public void ShowArcadePanel(bool bRefresh)
    {
        if (bRefresh)
        {
            RequestArcadeData();
        }
        UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeLevelPanel, false, UIEffectType.SwitchIn);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadePanel_Display_Entrance);
    }
}
