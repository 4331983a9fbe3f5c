/*
 * Lists the guild boss damage-reward tiers in a scrolling panel and lets the player claim every
 * tier that is already reached in one request. Awake loads the tier rows, sets the labels and
 * subscribes to two notifications. Start then clones five item views, and the drag panel binds
 * them to list entries through ScrollItemDataChange. The reward button collects each unclaimed
 * tier whose minimum damage the guild's total damage meets and sends their IDs to GuildMG. The
 * success notification triggers a re-bind of the items so they can show the new claim state.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using System;

public class GuildBossDamageRewardPanelLogic : MonoBehaviour
{
    public GameObject BackBtn;
    public GameObject ChatBtn;
    public GameObject RewardBtn;
    public GameObject DragPanel;
    public UILabel TitleLabel;
    public UILabel TotalDamageLabel;
    public UILabel ShowLabel;

    /// <summary>
    /// Scroll component on DragPanel that holds the cloned item views; fetched in Awake and used by
    /// every refresh method below.
    /// </summary>
    private UIDraggablePanelEx m_DragPanelEx;
    private GameObject m_ChildItem;

    /// <summary>
    /// Filled once in Awake; both the item count and the index lookup in ScrollItemDataChange read
    /// it, so the display order follows the config dictionary's value order.
    /// </summary>
    private List<UnionBossConfig> m_List = new List<UnionBossConfig>();

    void Awake()
    {
        // Each listener added here has a matching RemoveListener in OnDestroy with the same
        // signature.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Boss_Damage_Reward_Success, RefreshAllItem);
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(ChatBtn).onClick = OnChatBtnClick;
        UIEventListener.Get(RewardBtn).onClick = OnRewardBtnClick;

        m_DragPanelEx = DragPanel.GetComponent<UIDraggablePanelEx>();
        // Loaded once here and cloned five times in RefreshUI.
        m_ChildItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildBossDamageRewardItem");

        // Has to run in Awake, before Start's RefreshUI, because ItemMaxCount is taken from
        // m_List.Count.
        setAwardItemList();
        setText();

        // Starts with the chat red point hidden until a Chat_Show_Red_Point notification says
        // otherwise.
        OnShowChatRedPoint(false);
	}

    void Start()
    {
        RefreshUI();
    }
	void OnDestroy()
	{
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Boss_Damage_Reward_Success, RefreshAllItem);
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
	}
    private void setText()
    {
        UnityUtility.SetChildObjectValue(RewardBtn, "Label", Localization.instance.Get("Guild_Boss_205"));
        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Damage", Localization.instance.Get("Guild_Boss_202"));
        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Reward", Localization.instance.Get("Guild_Boss_203"));
        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Get", Localization.instance.Get("Guild_Boss_103"));
        TitleLabel.text = Localization.instance.Get("Guild_Boss_203");
        ShowLabel.text = Localization.instance.Get("Guild_Boss_410");

        // With no boss_info the total damage shows as 0 instead of throwing.
        if (Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info != null)
        {
            TotalDamageLabel.text = string.Format(Localization.instance.Get("Guild_Boss_206"),
                Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info.total_damage);
        }
        else
        {
            TotalDamageLabel.text = string.Format(Localization.instance.Get("Guild_Boss_206"), 0);
        }

    }
    private void setAwardItemList()
    {
       foreach (UnionBossConfig config in Singleton<ConfigMG>.Ins.m_UnionBossTable.GetConfig().Values)
       {
           // Only rows whose Type is 2 go into the list; the rest of the table is ignored.
           if (config.Type == 2)
           {
               m_List.Add(config);
           }
       }
    }
    private void RefreshUI()
    {
        // Five views are cloned whatever the list length; the drag panel maps them onto data
        // indices through ScrollItemDataChange, and ItemMaxCount tells it how many entries exist.
        int itemCount = 5;

        for (int i = 0; i < itemCount; i++)
        {
            GameObject child = NGUITools.AddChild(DragPanel, m_ChildItem);
            m_DragPanelEx.AddChildGameObject(child);
        }

        // The callback is registered before UpdateAllItems, so the first pass already binds data
        // to the views.
        m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);
        UpdateAllItems();
    }

    void UpdateAllItems()
    {
        if (m_DragPanelEx != null) 
        {
            m_DragPanelEx.ItemMaxCount = m_List.Count;
            m_DragPanelEx.UpdateAllItems(true);
        }
    }

    /// <summary>
    /// Only iInDataIndex is used, as an index into m_List; iObjectIndex is ignored.
    /// </summary>
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
    {
        go.GetComponent<GuildBossDamageRewardItemLogic>().setData(m_List[iInDataIndex]);
    }

    /// <summary>
    /// Re-binds the visible items without touching ItemMaxCount, since a claim changes tier state
    /// but not the number of tiers.
    /// </summary>
    private void RefreshAllItem()
    {
        m_DragPanelEx.UpdateAllItems(true);
    }
    private void OnShowChatRedPoint(bool show)
    {
        GameObject redPoint = ChatBtn.transform.FindChild("RedPoint").gameObject;
        redPoint.SetActive(show);
    }

    private void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
    private void OnChatBtnClick(GameObject obj)
    {
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, false, UIEffectType.None);
        panel.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_Guild, 0, string.Empty);
    }
    private void OnRewardBtnClick(GameObject obj)
    { 
        // Example: total damage 5000, tiers with DmgMin 1000, 3000 and 8000, and the 1000 tier
        // already claimed; only the 3000 tier's ID ends up in getList.
        List<int> getList = new List<int>();

        foreach(UnionBossConfig config in m_List)
        {
            if(!Singleton<DataCenter>.Ins.m_GuildData.ifHasRewardedInBossDamage(config.ID))
            {
                //伤害达成且未领取
               if(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info != null && Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().boss_info.total_damage >= config.DmgMin)
               {
                   getList.Add(config.ID);
               }
            }
        }

        // When nothing is claimable, no request is sent.
        if(getList.Count <= 0)
        {
            return;
        }


        // One request carries all IDs; the list refreshes when Guild_Boss_Damage_Reward_Success
        // arrives, not here.
        Singleton<GuildMG>.Ins.GetGuildBossDamageReward(getList);
    }

}
