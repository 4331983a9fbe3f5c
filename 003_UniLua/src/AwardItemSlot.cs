/*
 * Fills one award slot. SetItemData stores the item id, the tips flag and the tips position, looks
 * the item up in the item table, and sets the atlas icon, the localized name and the count.
 * OnClick opens the item info panel for the stored id at the stored position, but only when tips
 * were asked for.
 */
using UnityEngine;

/// <summary>
/// One reward item: its icon, name and count; with tips on, a tap shows the item's info at the
/// given position.
/// </summary>
public class AwardItemSlot : MonoBehaviour
{
    public UITexture Icon;
    public UILabel NameLaber;
    public UILabel NumLabel;

    private int m_ItemId;
    private bool m_IsNeedTips;
    private Vector3 m_TipsPos;

    public void SetItemData(int itemId, int num, bool isNeedTips, Vector3 tipsPos)
    {
        m_ItemId = itemId;
        m_IsNeedTips = isNeedTips;
        m_TipsPos = tipsPos;
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId);
        // An unknown id gets a warning and leaves the icon and labels unchanged, but the id and
        // tips settings are already stored for OnClick.
        if (config == null)
        {
            DebugEx.Warn("AwardItemSlot: no item " + itemId);
            return;
        }
        TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
        if (texTexture != null)
        {
            texTexture.setUITexture(Icon);
        }
        NameLaber.text = Localization.instance.Get(config.NameKey);
        NumLabel.text = num.ToString();
    }

    public void SetItemByConfig(int itemId, bool isNeedTips, Vector3 tipsPos, int num)
    {
        SetItemData(itemId, num, isNeedTips, tipsPos);
    }

    void OnClick()
    {
        if (!m_IsNeedTips)
        {
            return;
        }
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false);
        ItemStaticInfoScript info = panel.GetComponent<ItemStaticInfoScript>();
        info.SetItemInfo(m_ItemId, 0, null, null, string.Empty);
        info.SetPosition(m_TipsPos);
    }
}
