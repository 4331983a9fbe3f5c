/// <summary>
/// Jumps to a screen by panel type, or by a JumpInterface config row naming one (its JumpSystem);
/// the main scene's openers show theirs, the stores, VIP and energy screens open over it.
/// </summary>
public class PanelJumpMG : Singleton<PanelJumpMG>
{
    public void Init()
    {
    }

    public void JumpByConfigID(int configId, object info = null)
    {
        JumpInterfaceConfig config = Singleton<ConfigMG>.Ins.m_JumpInterfaceTable.GetConfigByKey(configId);
        if (config != null)
        {
            JumpByPanelType((PanelType)config.JumpSystem, info);
        }
    }

    public void JumpByPanelType(PanelType type, object info)
    {
        IMainScene main = Singleton<GlobalMG>.Ins.m_MainScene;
        switch (type)
        {
            case PanelType.Role: main.OnMenuItem_RoleSystem_Clicked(); break;
            case PanelType.Store: main.OnMenuItem_Shop_Clicked(); break;
            case PanelType.Guild: main.OnMenuItem_Guild_Clicked(); break;
            case PanelType.Blacksmith: main.OnMenuItem_Blacksmith_Clicked(); break;
            case PanelType.Friend: main.OnMenuItem_Friend_Clicked(); break;
            case PanelType.Risk: main.OnMenuItem_Risk_Clicked(); break;
            case PanelType.Rank: main.OnMenuItem_Rank_Clicked(); break;
            case PanelType.Log: main.OnMenuItem_Log_Clicked(); break;
            case PanelType.Achievement: main.OnMenuItem_Achievement_Clicked(); break;
            case PanelType.Settting: main.OnMenuItem_Settting_Clicked(); break;
            case PanelType.Quest: main.OnMenuItem_Quest_Clicked(); break;
            case PanelType.Wujinzhita: main.OnMenuItem_Level_Clicked(); break;
            case PanelType.MainScene: main.ShowMainScene(); break;
            // Not mutex: the store closes by destroying itself, so it hides no screen it would not show again.
            case PanelType.MysteryStore: UiFactory.Ins.ShowModalUI(UiPrefabName.MysteryStorePanel, false, UIEffectType.SwitchIn); break;
            case PanelType.Vip: UiFactory.Ins.ShowModalUI(UiPrefabName.VIPPanel, true, UIEffectType.SwitchIn); break;
            case PanelType.BuyEnergy: UiFactory.Ins.ShowModalUI(UiPrefabName.EnergyChargePanel, true, UIEffectType.SwitchIn); break;
            default: DebugEx.Warn("PanelJumpMG: no opener for " + type); break;
        }
    }
}
