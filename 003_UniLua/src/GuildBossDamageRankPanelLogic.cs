/*
 * Shows the guild boss damage ranking, either by guild or by member, in a scroll list of reused
 * rows. A checkbox handler sets m_RankType and asks GuildMG for the matching ranking. The answer
 * comes back as a notification registered in Awake and is stored. RefreshUI then sizes the list,
 * and ScrollItemDataChange fills each visible row from the stored list. After each load, the
 * bottom node shows either the player's own rank or the player's guild rank. Listeners added in
 * Awake are removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildBossDamageRankPanelLogic : MonoBehaviour {

    public GameObject BackBtn;
    public GameObject ChatBtn;
    public GameObject DragPanel;
    public UILabel TitleLabel;
    /// <summary>
    /// 显示暂无排名的tip
    /// </summary>
    public UILabel ShowLabel;
    /// <summary>
    /// 公会的下拉列表
    /// </summary>
    public UICheckbox GuildRankCheckBox;
    /// <summary>
    /// 成员的下拉列表
    /// </summary>
    public UICheckbox MemberRankCheckBox;
    /// <summary>
    /// 成员的排名信息
    /// </summary>
    public GameObject MyInfoNode;

    public GameObject MyGuildInfoNode;

    private UIDraggablePanelEx m_DragPanelEx;

    private GameObject m_ChildItem;

    /// <summary>
    /// Guild ranking in the received order; a row's rank is its position plus one.
    /// </summary>
    private List<Cmd.Guild_Response> m_List = new List<Cmd.Guild_Response>();

    /// <summary>
    /// Member ranking; each row's rank comes from the entry's own index field.
    /// </summary>
    private List<Cmd.BossRole> m_MemberRankList = new List<Cmd.BossRole>();

    /// <summary>
    /// Decides which list RefreshUI, UpdateAllItems and ScrollItemDataChange read, whichever reply
    /// triggered the refresh.
    /// </summary>
    private EGuildBossDamageRankType m_RankType = EGuildBossDamageRankType.Guild;

    private void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener<Cmd.GuildList>(AllEvent.Load_Guild_Boss_Damage_Rank_Success, LoadRankDataSuccess);

        Singleton<NotificationMG>.Ins.AddListener<Cmd.BossRoleList>(AllEvent.Load_Member_Boss_Damage_Rank_Success, LoadMemberDamageRankDataSuccess);

        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(ChatBtn).onClick = OnChatBtnClick;

        m_DragPanelEx = DragPanel.GetComponent<UIDraggablePanelEx>();

        
        UnityUtility.SetChildObjectValue(GuildRankCheckBox.gameObject, "Label", Localization.instance.Get("Guild_Boss_405"));
        

        
        UnityUtility.SetChildObjectValue(MemberRankCheckBox.gameObject, "Label", Localization.instance.Get("Guild_Boss_404"));
        

		
		UnityUtility.SetChildObjectValue(this.gameObject, "Label", Localization.instance.Get("Guild_Boss_305"));
        ShowLabel.text = Localization.instance.Get("Guild_Boss_403");


        // Row prefab that RefreshUI clones when it builds the list for the first time.
        m_ChildItem = InputOutputMG.Ins.LoadResource("Prefab/UI/Guild/GuildBossDamageRankItem");   
    }

    private void OnDestroy()
    {

        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.GuildList>(AllEvent.Load_Guild_Boss_Damage_Rank_Success, LoadRankDataSuccess);

        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.BossRoleList>(AllEvent.Load_Member_Boss_Damage_Rank_Success, LoadMemberDamageRankDataSuccess);

        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
    }
	
	/// <summary>
	/// Switches the column headers and title for the current mode; only the middle header and the
	/// title differ between the two modes.
	/// </summary>
	private void setText()
	{
		switch(m_RankType)
		{
			case EGuildBossDamageRankType.Guild:
				UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Rank", Localization.instance.Get("Guild_Boss_302"));
		        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "GuildName", Localization.instance.Get("Guild_Member_101"));
		        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Damage", Localization.instance.Get("Guild_Boss_304"));
				TitleLabel.text = Localization.instance.Get("Guild_Boss_405");
				break;
			case EGuildBossDamageRankType.Member:
				UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Rank", Localization.instance.Get("Guild_Boss_302"));
		        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "GuildName", Localization.instance.Get("Guild_Member_103"));
		        UnityUtility.SetChildObjectValue(DragPanel.transform.parent.gameObject, "Damage", Localization.instance.Get("Guild_Boss_304"));
				TitleLabel.text = Localization.instance.Get("Guild_Boss_404");
				break;
			default:
				break;
		}
	}

    private void setMyInfoNode()
    {
        MyInfoNode.SetActive(true);
        MyGuildInfoNode.SetActive(false);
        UnityUtility.SetChildObjectValue(MyInfoNode, "TitelLabel", Localization.instance.Get("Guild_Boss_404"));
        UnityUtility.SetChildObjectValue(MyInfoNode, "NameLabel", Singleton<DataCenter>.Ins.m_PlayerData.PlayerName);
        UnityUtility.SetChildObjectValue(MyInfoNode, "Level", Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel.ToString());
        // Stays 0 when the player is not in the list; if several entries match, the last one wins.
        int rank = 0;
        foreach (Cmd.BossRole member in m_MemberRankList)
        {
            if (member.uid == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
            {
                rank = member.index;
            }
        }
        UnityUtility.SetChildObjectValue(MyInfoNode,"Rank", rank.ToString());

        GameObject headIconBtn = MyInfoNode.transform.FindChild("HeadBtn").gameObject;

        UITexture tex = headIconBtn.GetComponentInChildren<UITexture>();
        UISprite qualitySprite = headIconBtn.GetComponentInChildren<UISprite>();

        MercenaryHeadConfig config = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.headIconID);
        // Without a head config the method stops here, leaving the icon and quality frame as they
        // were.
        if (config == null)
        {
            return;
        }

        TexTexture texTexture = (TexTexture)Singleton<TextureAtlasMG>.Ins.getTextureByName(config.ImageIcon, config.ImageAtlas);
        if (texTexture != null && tex != null)
        {
            texTexture.setUITexture(tex);
        }
        // The frame sprite name is built from the quality; for example, quality 3 gives slot_3_1.
        qualitySprite.spriteName = "slot_" + config.Quality + "_1";
    }
	


    private void setMyGuildInfoNode()
    {
        MyInfoNode.SetActive(false);
		MyGuildInfoNode.SetActive(true);
        UnityUtility.SetChildObjectValue(MyGuildInfoNode, "TitleLabel", Localization.instance.Get("Guild_Boss_405"));
        UnityUtility.SetChildObjectValue(MyGuildInfoNode, "Name", Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildname);
        // Rank is counted as the 1-based position in m_List rather than read from the data. If the
        // guild is missing, the Rank label keeps its old text.
        int rank = 0;
        foreach(Cmd.Guild_Response guild in this.m_List)
        {
            rank++;
            if (guild.guildidx == Singleton<DataCenter>.Ins.m_GuildData.guildId)
            {
                UnityUtility.SetChildObjectValue(MyGuildInfoNode,"Rank", rank.ToString());
            }
        }
    }


    void LoadRankDataSuccess(Cmd.GuildList response)
    {
        this.m_List = response.list;
        // RefreshUI draws from the list of the current m_RankType. If the user switched modes
        // before this reply arrived, the reply is stored but the other mode's list is shown.
        RefreshUI();
        this.setMyGuildInfoNode();
    }

    private void LoadMemberDamageRankDataSuccess(Cmd.BossRoleList response)
    {
        this.m_MemberRankList = response.list;
        RefreshUI();
        this.setMyInfoNode();
    }

    void RefreshUI()
    {
        int count = 0;

        switch (m_RankType)
        {

            case EGuildBossDamageRankType.Guild:
                {
                    count = m_List.Count;
                }
                break;

            case EGuildBossDamageRankType.Member:
                {
                    count = m_MemberRankList.Count;
                }
                break;

            default:
                break;
        }


        // An empty ranking shows the no-ranking tip instead of rows.
        if (count == 0)
        {
            ShowLabel.gameObject.SetActive(true);
        }
        else
        {
            ShowLabel.gameObject.SetActive(false);
        }

        UnityUtility.ResetScrollListView(DragPanel, DragPanel);

        // Rows are built only once: the first refresh adds eight pooled children and hooks up
        // ScrollItemDataChange, and later refreshes reuse them.
        if (DragPanel.transform.childCount == 0)
        {
            for ( int i = 0; i < 8; ++i )
            {
                GameObject child = NGUITools.AddChild(DragPanel, m_ChildItem, true);

                m_DragPanelEx.AddChildGameObject(child);

            }

            m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);
        }

        // Runs after the pool setup, so the item callback is already registered when rows are
        // updated.
        UpdateAllItems();

        this.setText();
    }

    private void UpdateAllItems()
    {

        int count = 0;

        switch (m_RankType)
        {

            case EGuildBossDamageRankType.Guild:
                {
                        count = m_List.Count;
                }
                break;

            case EGuildBossDamageRankType.Member:
                {
                        count = m_MemberRankList.Count;
                }
                break;

            default:
                break;
        }



        if (m_DragPanelEx != null)
        {
            // The entry count of the current mode's list is handed to the panel before it
            // refreshes its rows.
            m_DragPanelEx.ItemMaxCount = count;
            m_DragPanelEx.UpdateAllItems(true);
        }
    }

    private void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
    {
        switch (m_RankType)
        {
            case EGuildBossDamageRankType.Guild:
                {
                        // Guild rows get iInDataIndex + 1 as rank, so data index 0 shows rank 1.
                        go.GetComponent<GuildBossDamageRankItemLogic>().setData(m_List[iInDataIndex], iInDataIndex + 1);
                }
                break;

            case EGuildBossDamageRankType.Member:
                {
                  
                        go.GetComponent<GuildBossDamageRankItemLogic>().setData(m_MemberRankList[iInDataIndex]);
                   
                }
                break;

            default:
                break;
        }
        
    }
    private void OnShowChatRedPoint(bool show)
    {
        // Needs a child named RedPoint under ChatBtn.
        GameObject redPointTip = ChatBtn.transform.FindChild("RedPoint").gameObject;
        redPointTip.SetActive(show);
    }

    private void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject);

    }

    private void OnChatBtnClick(GameObject obj)
    {
        GameObject chatPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, false);
        // Opens the chat panel as a modal and preselects the guild channel.
        chatPanel.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_Guild);
    }

    private void OnGuildRankCheckBox(bool isActivate)
    {
        // Deactivation events are ignored, so only the checkbox being turned on acts.
        if (!isActivate) return;
        m_RankType = EGuildBossDamageRankType.Guild;
        // setText runs right away, so the headers switch before the new ranking arrives through
        // LoadRankDataSuccess.
        Singleton<GuildMG>.Ins.GetGuildBossDamageRank();
        setText();
    }

    private void OnMemberRankCheckBox(bool isActivate)
    {
        if (!isActivate) return;
        m_RankType = EGuildBossDamageRankType.Member;
        Singleton<GuildMG>.Ins.GetGuildMemberBossDamageRank();
		setText();
    }
}
