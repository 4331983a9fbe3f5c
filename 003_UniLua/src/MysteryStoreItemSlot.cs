/*
 * A UI slot for one buyable item, shared by several shop screens. Awake caches the Button,
 * PriceNode and HasBuy children and the optional condition node. One of the SetItemID overloads
 * then stores the item id, price and config, shows either the buy button and price or the bought
 * marker, and finishes with LabelTextInit. The config overloads read bought state from the shared
 * DataCenter shop list, while the mystery shop overload reads it from the item's isbuy flag. Awake
 * must run before any SetItemID call, because the overloads use the cached children.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Cmd;
using UnityEngine;
using HighlightingSystem;

public class MysteryStoreItemSlot : MonoBehaviour
{
    /// <summary>
    /// Set only by the mystery shop overload; the owning panel later reads its shoptid and changes
    /// its isbuy flag here.
    /// </summary>
    public Cmd.MshopItem m_Item;
    public int m_ItemID;
    /// <summary>
    /// The panel passes the total price, which is the unit price multiplied by the item count, so
    /// this is what gets deducted after a purchase.
    /// </summary>
    public int m_iPrice;

    /// <summary>
    /// The owning panel supplies the handler, which receives this slot so it knows which item was
    /// clicked.
    /// </summary>
    public delegate void OnBuyItemClick(MysteryStoreItemSlot slot);
    private GameObject Button;
    private GameObject PriceNode;
    private GameObject HasBuy;

    /// <summary>
    /// Stays null when the prefab has no ConditionNode child, because InitConditionNode only
    /// assigns it when that node exists.
    /// </summary>
    private UILabel condition;

    //new add part
    public UILabel HasBuyLabel;
    public UILabel MoneyLabel;
    /// <summary>
    /// Optional locked overlay; when it is null, LabelTextInit and SetUnOpenGridState skip all
    /// overlay work.
    /// </summary>
    public GameObject UnOpenGridNode;

    //The delegate to handle the buy button click.
    //If set, call this delegate to inform the listener about the click.

    public OnBuyItemClick m_OnBuyItemClickDele;

    //The item configuration in the mystery shop list
    public MysteryShopListConfig m_MysteryShopListConfig;

    public HonourShopListConfig m_challengeShopListConfig;
    public ExpeditionShopConfig m_yuanzhengShopListConfig;
    public CrusadeShopConfig m_ArcadeShopListConfig;
    public JuedouShopConfig m_coliseumShopListConfig;
    public UnionShopConfig m_guildShopListConfig;
    /// <summary>
    /// Set only by the union shop overload; LabelTextInit matches it against FuntionNum as m_index
    /// + 1.
    /// </summary>
    private int m_index;

    /// <summary>
    /// FindChild returns null for a missing child, so the .gameObject access fails if the prefab
    /// lacks Button, PriceNode or HasBuy.
    /// </summary>
    public virtual void Awake()
    {
        // Find child nodes in hierarchy.
        Button = transform.FindChild("Button").gameObject;
        PriceNode = transform.FindChild("PriceNode").gameObject;
        HasBuy = transform.FindChild("HasBuy").gameObject;

        InitConditionNode();
    }

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Finds the unlock level for this slot's index. It scans union configs whose ID divided by
    /// 1000 equals 380001 (for example 380001005 / 1000 = 380001) and whose FuntionNum is m_index +
    /// 1. With m_index 0 it looks for FuntionNum 1, and the first match ends the loop. If nothing
    /// matches, the label shows level 0.
    /// </summary>
    private void LabelTextInit()
    {
        HasBuyLabel.text = Localization.instance.Get("prefabs_19_04");
        if (UnOpenGridNode != null)
        {
            int num = 0;
            Dictionary<int, UnionMainConfig> configs = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfig();
            foreach (UnionMainConfig conf in configs.Values)
            {
                if (conf.ID / 1000 == 380001 && conf.FuntionNum == m_index + 1)
                {
                    num = conf.UnionLevel;
                    break;
                }
            }

            UnityUtility.SetChildObjectValue(UnOpenGridNode, "Label", string.Format(Localization.instance.Get("Unlock_001"), num));
        }

        if (UnOpenGridNode != null)
        {
            // The overlay texture is stretched to 120 by 150 so it covers the slot.
            UnityUtility.SetChildObjectImage(UnOpenGridNode, "Texture", "IconAtlas", "black", Vector2.zero);
            UnOpenGridNode.transform.FindChild("Texture").localScale = new Vector3(120, 150, 0);
        }
    }

    private void InitConditionNode()
    {
        if (transform.FindChild("ConditionNode") != null)
        {
            UITexture texture = transform.FindChild("ConditionNode/Texture").GetComponent<UITexture>();
            condition = transform.FindChild("ConditionNode/Label").GetComponent<UILabel>();

            TexTexture t = Singleton<TextureAtlasMG>.Ins.getTextureByName("shade", "iconatlas");
            t.setUITexture(texture);

        }
    }

    /// <summary>
    /// Shows or hides the locked overlay and greys the count and price labels while it is shown.
    /// FindChildTraversing searches the whole subtree, and each missing label is skipped.
    /// </summary>
    public void SetUnOpenGridState(bool active)
    {
        if (UnOpenGridNode != null)
        {
            UnOpenGridNode.SetActive(active);

            GameObject tempName = null;
            UnityUtility.FindChildTraversing(transform, "ItemNum", ref tempName);
            if (tempName != null)
            {
                tempName.GetComponent<UILabel>().color = active ? Color.grey : Color.white;
            }

            GameObject tempNameNum = null;
            UnityUtility.FindChildTraversing(transform, "PriceCount", ref tempNameNum);
            if (tempNameNum != null)
            {
                tempNameNum.GetComponent<UILabel>().color = active ? Color.grey : Color.white;
            }
        }
    }

    public void SetConditionActive(bool active)
    {
        if (transform.FindChild("ConditionNode") != null)
        {
            transform.FindChild("ConditionNode").gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// The honour overload also drives the unlock hint. The condition node is hidden when the arena
    /// group is at least config.Ulock and shown otherwise. When myArenaInfo is null, the node keeps
    /// whatever visibility it had.
    /// </summary>
    public virtual void SetItemID(int Price, HonourShopListConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_challengeShopListConfig = config;

        condition.text = Localization.instance.Get(config.UlockTxt);

        if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo != null)
        {
            if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group >= config.Ulock)
            {
                SetConditionActive(false);
            }
            else
            {
                SetConditionActive(true);
            }
        }

        // A bought item hides the buy button and price and shows the bought marker; an unbought
        // item gets the reverse.
        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }

        LabelTextInit();
    }

    /// <summary>
    /// Same flow as the honour overload, with no unlock condition check.
    /// </summary>
    public virtual void SetItemID(int Price, ExpeditionShopConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_yuanzhengShopListConfig = config;

        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }

        LabelTextInit();
    }

    public virtual void SetItemID(int Price, CrusadeShopConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_ArcadeShopListConfig = config;

        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }

        LabelTextInit();
    }

    public virtual void SetItemID(int Price, JuedouShopConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_coliseumShopListConfig = config;

        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }

        LabelTextInit();
    }

    /// <summary>
    /// index defaults to 0, and LabelTextInit uses it to pick the matching unlock level.
    /// </summary>
    public virtual void SetItemID(int Price, UnionShopConfig config, int index = 0)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_guildShopListConfig = config;
        m_index = index;

        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }

        LabelTextInit();
    }

    /// <summary>
    /// Does a linear scan of the shared bought list for a matching shoptid. It returns false when
    /// the list holder is null, so the item then shows as buyable.
    /// </summary>
    private static bool HasBought(int shopConfigId)
    {
        if (Singleton<DataCenter>.Ins.m_AshopData == null)
        {
            return false;
        }

        foreach (Cmd.AshopItem item in Singleton<DataCenter>.Ins.m_AshopData.list)
        {
            if (item.shoptid == shopConfigId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// isbuy 2 means bought and 1 means not bought. Any other value leaves the three children as
    /// they were.
    /// </summary>
    public virtual void SetItemID(Cmd.MshopItem item, int Price, MysteryShopListConfig config)
    {
        m_Item = item;
        m_ItemID = item.itemtid;
        m_iPrice = Price;
        m_MysteryShopListConfig = config;

        if (item.isbuy == 2)       //买过了
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else if (item.isbuy == 1)  //没买过
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }

        LabelTextInit();
    }

    //购买按钮
    public virtual void OnClickBuyItem()
    {
        if (m_OnBuyItemClickDele != null)
            m_OnBuyItemClickDele(this);
    }

    public virtual void OnClick()
    {
        // Opens the modal item info popup for m_ItemID, raised 210 units so it sits above the
        // slot.
        GameObject Panel = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false);

        Panel.GetComponent<ItemStaticInfoScript>().SetItemInfo(m_ItemID, 0, null, null, Localization.instance.Get("Button_Shop_Buy"));
        Panel.GetComponent<ItemStaticInfoScript>().SetPosition(new Vector3(0, 210, 0));

        UnityUtility.PlayButtonClickSound();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
