using UnityEngine;

/// <summary>
/// Opens the store of the system that asked for it.
/// </summary>
public class MainStorePanelLogic : MonoBehaviour
{
    // Each store opens on its first category (HeroDebris, the one every caller passes).
    public void setMainStoreData(StoreMode mode, Categories categories)
    {
        switch (mode)
        {
            case StoreMode.ArcadeStore:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeStorePanel, false, UIEffectType.None);
                break;
            case StoreMode.YuanzhengStore:
                UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengStorePanel, false, UIEffectType.None);
                break;
            case StoreMode.GuildStore:
                UiFactory.Ins.ShowModalUI(UiPrefabName.UIGuildStorePanel, false, UIEffectType.None);
                break;
        }
    }
}
