using UnityEngine;

/// <summary>
/// One equipment place of the role screen: the kind of item it takes (item type and, for jewels, the
/// subtype), the item worn there, its glow when chosen. A tap chooses it (and shows the item's tips when
/// asked); dragging the item off it takes the item off, when dragging is allowed.
/// </summary>
public class EquipItemSolt : ClickableSlotLogic
{
    public ItemType _EquipType;
    public int _SubType;
    public UITexture ItemIcon;
    public UISprite QualitySprite;

    public bool IsEnableDrag;
    public bool IsNeedTips;

    public delegate void OnItemClicked(ClickableSlotLogic slot);
    public OnItemClicked onItemClicked;

    public void SetGridId(int gridId)
    {
        GridID = gridId;
    }

    public bool HasItem()
    {
        return ItemId != 0;
    }

    // An item of the player's bag, worn here.
    public void SetItemData(int itemId)
    {
        ItemId = itemId;
        ShowItem(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._ConfigId);
    }

    // A hero not hired shows the item it would wear (by its config id); nothing of the bag is worn.
    public void SetNotHiredHeroItemData(int configId)
    {
        ItemId = 0;
        ShowItem(configId);
    }

    public override void ResetItemData(bool isIntoBag)
    {
        base.ResetItemData(isIntoBag);
        ItemIcon.mainTexture = null;
        QualitySprite.spriteName = string.Empty;
        if (isIntoBag)
        {
            GetComponent<PlayerUISlotShine>().OnIntoBagShine();
        }
    }

    // This place glows; the others of the screen go dark.
    public void OpenSlotShine()
    {
        GetComponent<PlayerUISlotShine>().OnSlotHighLight(true);
    }

    public void CloseAllSlotShine()
    {
        GetComponent<PlayerUISlotShine>().OnSlotHighLight(false);
    }

    private void ShowItem(int configId)
    {
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(configId);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
        if (texture != null)
        {
            texture.setUITexture(ItemIcon);
        }
        QualitySprite.spriteName = "slot_" + config.Quality;
    }

    void OnClick()
    {
        if (HasItem())
        {
            OpenSlotShine();
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, this);
            if (IsNeedTips)
            {
                GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false);
                panel.GetComponent<ItemStaticInfoScript>().SetItemInfo(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId], 0, null, null, string.Empty, string.Empty);
            }
        }
        if (onItemClicked != null)
        {
            onItemClicked(this);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (IsEnableDrag && HasItem())
        {
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, this);
        }
    }
}
