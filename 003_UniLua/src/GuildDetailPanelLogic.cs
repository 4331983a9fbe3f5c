/*
 * Shows another guild's details and lets the player apply to it or withdraw an application. A
 * caller passes the guild in through setData, which fills the static text and hides both buttons.
 * Start then asks GuildMG for that guild's member list, so setData must run before Start. When the
 * member list arrives through NotificationMG, RefreshUI builds a pooled scroll list and picks
 * which button to show from the player's own guild state. Apply and cancel clicks go to GuildMG,
 * and the matching success events swap the two buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using Cmd;

public class GuildDetailPanelLogic : MonoBehaviour {

	public GameObject BackBtn;
	public GameObject LeftNode;
	public GameObject ApplyBtn;
	public GameObject CancelApplyBtn;
	public GameObject DragPanel;
	public UILabel TitleLabel;
	public GameObject MemberHeadNode;
	//---------------private-----
	private UIDraggablePanelEx m_DragPanelEx;
	/// <summary>
	/// Set only by setData. Start, the text, the member rows and both button handlers read it, so
	/// it must be non-null before Start runs.
	/// </summary>
	private Guild_Response m_GuildData = null;
	/// <summary>
	/// Held so the scroll callback can index it by data position; it is replaced each time the
	/// member list event fires.
	/// </summary>
	private List<GuildMemberData> m_MemberList = null;
	/// <summary>
	/// Number of row objects cloned and recycled by the drag panel, not the member count; these
	/// rows are reused for a list of any length.
	/// </summary>
	private int PrefabItemNums = 5;
	// Use this for initialization
	void Awake () {
		// Listeners are added here and removed in OnDestroy, so a closed panel stops reacting to
		// guild events.
		Singleton<NotificationMG>.Ins.AddListener<List<GuildMemberData>>(AllEvent.Load_Other_Guild_Member_List_Success,RefreshUI);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Apply_Guild_Success,OnApplyGuildSuccess);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Cancel_Apply_Guild,OnCancelApplyGuildSuccess);
		UIEventListener.Get(BackBtn).onClick = OnBackBtn;
		UIEventListener.Get(ApplyBtn).onClick = OnApplyBtn;
		UIEventListener.Get(CancelApplyBtn).onClick = OnCancelApplyBtnClick;
		m_DragPanelEx = DragPanel.GetComponent<UIDraggablePanelEx>();
	}

	void Start()
	{
		Singleton<GuildMG>.Ins.LoadGuildMemberListData(m_GuildData.guildidx);
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<List<GuildMemberData>>(AllEvent.Load_Other_Guild_Member_List_Success,RefreshUI);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Apply_Guild_Success,OnApplyGuildSuccess);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Cancel_Apply_Guild,OnCancelApplyGuildSuccess);
	}

	void RefreshText()
	{
		TitleLabel.text = Localization.instance.Get("Guild_View_101");
		UnityUtility.SetChildObjectValue(LeftNode,"GuildName",Localization.instance.Get("Guild_View_102")+ ": " + m_GuildData.guildname.ToString());
		UnityUtility.SetChildObjectValue(LeftNode,"ChairManName",Localization.instance.Get("Guild_View_103")+ ": " + m_GuildData.chairmanname.ToString());
		UnityUtility.SetChildObjectValue(LeftNode,"Level",Localization.instance.Get("Guild_View_104") + ": " + m_GuildData.guildlv.ToString());
		// The experience cap is read from the guild level's own row, as the member cap below.
		string expString = Localization.instance.Get("Guild_View_105") + ": " + m_GuildData.guildexp + "/" + Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey((int)m_GuildData.guildlv + 380000000).UnionExp;
		UnityUtility.SetChildObjectValue(LeftNode,"Exp",expString);
		
		UnityUtility.SetChildObjectValue(LeftNode,"Rank",Localization.instance.Get("Guild_View_106") + ": " + m_GuildData.guildrank.ToString());
		
		// Reads the same config row as the experience cap. For example, guild level 3 reads key
		// 380000003, and that row's FuntionNum becomes the denominator in memnum/cap.
		string nums = Localization.instance.Get("Guild_View_107") + ": " + m_GuildData.memnum + "/" + ((UnionMainConfig)Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey((int)m_GuildData.guildlv + 380000000)).FuntionNum; 
		UnityUtility.SetChildObjectValue(LeftNode,"MemberNums",nums);
		
		UnityUtility.SetChildObjectValue(LeftNode,"Label",Localization.instance.Get("Guild_View_108"));
		
		// An empty description falls back to a localized template with the guild name filled into
		// it.
		if (m_GuildData.guild_desc == string.Empty)
		{
			UnityUtility.SetChildObjectValue(LeftNode,"Description",string.Format(Localization.instance.Get("Guild_Post_106"),m_GuildData.guildname));
		}
		else
		{
			UnityUtility.SetChildObjectValue(LeftNode,"Description",m_GuildData.guild_desc);
		}
		UnityUtility.SetChildObjectValue(ApplyBtn,"Label",Localization.instance.Get("Guild_View_109"));
		UnityUtility.SetChildObjectValue(CancelApplyBtn,"Label",Localization.instance.Get("Guild_Rank_108"));
		UnityUtility.SetChildObjectValue(MemberHeadNode,"PlayerName",Localization.instance.Get("Guild_View_110"));
		UnityUtility.SetChildObjectValue(MemberHeadNode,"State",Localization.instance.Get("Guild_View_112"));
		UnityUtility.SetChildObjectValue(MemberHeadNode,"TodayContribution",Localization.instance.Get("Guild_View_113"));
	}
	
	void RefreshUI(List<GuildMemberData> response)
	{
		m_MemberList = response;
		// The same prefab is cloned PrefabItemNums times, and the drag panel then binds rows to
		// members through ScrollItemDataChange.
		GameObject go = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildOtherMemberItem");
		for (int i = 0;i < PrefabItemNums;i++)
		{
			GameObject item = NGUITools.AddChild(DragPanel,go,true);
			m_DragPanelEx.AddChildGameObject(item);
		}
		m_DragPanelEx.SetItemDataUpdate(ScrollItemDataChange);
		UpdateAllItems();

		// A player already in a guild cannot apply, so apply is hidden and cancel stays hidden
		// from setData. Otherwise a pending application to this guild shows cancel instead of
		// apply.
		if (Singleton<DataCenter>.Ins.m_GuildData.isInGuild())
		{
			ApplyBtn.SetActive(false);
		}
		else
		{
			setApplyState(!Singleton<DataCenter>.Ins.m_GuildData.ifHasApplyGuild(m_GuildData.guildidx));
		}
	}
	/// <summary>
	/// Called by the drag panel whenever a recycled row is shown for data index iInDataIndex. It
	/// passes that member together with the viewed guild to the row.
	/// </summary>
	void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
	{
		go.GetComponent<GuildOtherMemberItemLogic>().setData(m_MemberList[iInDataIndex],m_GuildData);
	}

	void UpdateAllItems()
	{
		if (m_DragPanelEx != null)
		{
			// Sets the scrollable length to the member count, independent of the number of row
			// objects.
			m_DragPanelEx.ItemMaxCount = m_MemberList.Count;
			m_DragPanelEx.UpdateAllItems(true);
		}
	}

	/// <summary>
	/// Keeps the two buttons mutually exclusive: true shows apply, false shows cancel.
	/// </summary>
	void setApplyState(bool canApply)
	{
		ApplyBtn.SetActive(canApply);
		CancelApplyBtn.SetActive(!canApply);
	}

	void OnApplyGuildSuccess()
	{
		setApplyState(false);
	}

	void OnCancelApplyGuildSuccess()
	{
		setApplyState(true);
	}

	public void setData(GuildList response, bool canApply = true)
	{
		// A null or empty response returns without storing anything. Otherwise only the first
		// guild in the list is used.
		if (response == null || response.list.Count == 0)
		{
			return ;
		}
		m_GuildData = response.list[0];
		RefreshText();
		// Both buttons stay hidden until RefreshUI knows the player's membership and application
		// state.
		ApplyBtn.SetActive(false);
		CancelApplyBtn.SetActive(false);
	}

	void OnBackBtn(GameObject obj)
	{
		UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
	}

	void OnApplyBtn(GameObject obj)
	{
		// Only sends the request; the button swap waits for Apply_Guild_Success.
		Singleton<GuildMG>.Ins.ApplyGuild(m_GuildData.guildidx);
	}

	void OnCancelApplyBtnClick(GameObject obj)
	{
		Singleton<GuildMG>.Ins.CancelApplyGuild(m_GuildData.guildidx);
	}
}
