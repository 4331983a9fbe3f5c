/*
 * Drives the guild main screen: it shows either the no-guild view (create and ranking buttons) or
 * the member view (hall, boss and store buttons, guild info and an editable notice), and opens
 * sub-panels on click. Awake asks GuildMG to load the role's guild data and subscribes to
 * notification and protocol events. Those events call back into RefreshUI, setMyGuildInfo and the
 * smaller refreshers, which read the guild record cached in DataCenter rather than their
 * arguments. OnDestroy removes the same handlers. A sub-panel requested through
 * setDefaultShowPanel opens after the guild details arrive, and is then forgotten.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;

/// <summary>
/// Names a sub-panel to open on its own once guild details have been drawn; None opens nothing.
/// </summary>
public enum EGuildDefaultPanelType
{
	None,
	GuildHall,
	GuildBoss
}

public class GuildMainPanelLogic : MonoBehaviour {
	public GameObject BackBtn;

	public GameObject ChatBtn;
	public GameObject UnJoinGuildNode;
	public GameObject CreateGuildBtn;
	public GameObject GuildRankingBtn;

	public GameObject HasJoinedGuildNode;
	public GameObject GuildHallBtn;
	public GameObject GuildBossBtn;
	public GameObject GuildStoreBtn;
	public GameObject GuildBossDonateBtn;
	public GameObject GuildStoreDonateBtn;
	public GameObject OurGuildinfoNode;
	public GameObject NoticeNode;
	public GameObject GuildHallRedPoint;
	public GameObject GuildBossRedPoint;

	/// <summary>
	/// Looked up once in Awake as the child named "Input" under NoticeNode; RefreshNoticeNode skips
	/// its work if the child is missing, while OnLoseFocus and the notice response read it
	/// directly.
	/// </summary>
	private GameObject noticeInput;

	private Guild_Response m_data;

	/// <summary>
	/// showDefaulPanel resets this to None after acting on it, so each request made through
	/// setDefaultShowPanel opens its panel at most once.
	/// </summary>
	private EGuildDefaultPanelType m_type = EGuildDefaultPanelType.None;//仙盟UI向外提供的默认显示面板

	void Awake()
	{
		// The load is requested before the listeners below are added; RefreshUI and setMyGuildInfo
		// run when the success events are broadcast.
		Singleton<GuildMG>.Ins.LoadRoleGuildData ();
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Load_Role_Guild_Success, RefreshUI);
		Singleton<NotificationMG>.Ins.AddListener<List<Guild_Response>>(AllEvent.Load_My_Guild_Detail_Info_Success, setMyGuildInfo);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Exit_Guild_Success, RefreshUI);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Create_Guild_Response, SwitchToHasJoinedGuildNode);
		Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
		Singleton<NotificationMG>.Ins.AddListener<Int32>(AllEvent.Donate_Guild_Success, DonateSuccess);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Contribution_Update, UpdateGuildContribution);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Guild_Notify, RedPointShowFunc);

		// Handles the server's answer to a notice change that OnLoseFocus sent through
		// GuildMG.ModifyAnnouncement.
		EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_GUILD_NOTICE, ModifyAnnoucementResponse);


		UnityUtility.FindChildTraversing(NoticeNode.transform, "Input", ref noticeInput);

		// The chat red point starts hidden until a Chat_Show_Red_Point event turns it on; the hall
		// and boss red points are set at once from the cached guild data.
		OnShowChatRedPoint(false);
		RedPointShowFunc ();

		// The flag is true for as long as this panel exists; OnDestroy clears it.
		Singleton<DataCenter>.Ins.m_GuildData.InGuild = true;
	}
	
	void Start()
	{
		// Every button gets a single onClick delegate, and assigning replaces any earlier handler
		// on the same listener.
		UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
		UIEventListener.Get(ChatBtn).onClick = OnChatBtnClick;
		UIEventListener.Get(CreateGuildBtn).onClick = OnCreateGuildBtnClick;
		UIEventListener.Get(GuildRankingBtn).onClick = OnGuildRankingBtnClick;
		UIEventListener.Get(GuildHallBtn).onClick = OnGuildHallBtnClick;
		UIEventListener.Get(GuildBossBtn).onClick = OnGuildBossBtnClick;
		UIEventListener.Get(GuildStoreBtn).onClick = OnGuildStoreBtnClick;
		UIEventListener.Get(GuildBossDonateBtn).onClick = OnGuildBossDonateBtnClick;
		UIEventListener.Get(GuildStoreDonateBtn).onClick = OnGuildStoreDonateBtnClick;
	}

	void OnDestroy()
	{
		// Each of these calls mirrors one registration in Awake, so a destroyed panel gets no
		// further callbacks; a listener added there must also be removed here.
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Load_Role_Guild_Success, RefreshUI);
		Singleton<NotificationMG>.Ins.RemoveListener<List<Guild_Response>>(AllEvent.Load_My_Guild_Detail_Info_Success, setMyGuildInfo);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Exit_Guild_Success, RefreshUI);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Create_Guild_Response, SwitchToHasJoinedGuildNode);
		Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
		Singleton<NotificationMG>.Ins.RemoveListener<Int32>(AllEvent.Donate_Guild_Success, DonateSuccess);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Contribution_Update, UpdateGuildContribution);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Guild_Notify, RedPointShowFunc);

		EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_GUILD_NOTICE, ModifyAnnoucementResponse);

		Singleton<DataCenter>.Ins.m_GuildData.InGuild = false;
	}

	/// <summary>
	/// Takes effect only if called before the guild detail event reaches setMyGuildInfo, because
	/// the panel is opened from there.
	/// </summary>
	public void setDefaultShowPanel(EGuildDefaultPanelType type = EGuildDefaultPanelType.None)
	{
		m_type = type;
	}

	private void showDefaulPanel()
	{
		// GuildHall and GuildBoss open the same panels as their buttons; None and any other value
		// open nothing.
		switch(m_type)
		{
		case EGuildDefaultPanelType.None:
		{

			break;
		}
		case EGuildDefaultPanelType.GuildHall:
		{
			UiFactory.Ins.ShowModalUI(UiPrefabName.GuildHallPanel,false, UIEffectType.None);
			break;
		}
		case EGuildDefaultPanelType.GuildBoss:
		{
			UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossPanel,false, UIEffectType.None);
			break;
		}
		default:
			break;
		}

		m_type = EGuildDefaultPanelType.None;
	}

	/// <summary>
	/// Fills the notice area from the cached guild record, not from what the player has typed.
	/// </summary>
	private void RefreshNoticeNode()
	{
		GameObject titleLabel = null;
		UnityUtility.FindChildTraversing(NoticeNode.transform, "TitleLabel", ref titleLabel);
		if(titleLabel != null)
		{
			titleLabel.GetComponent<UILabel>().text = Localization.instance.Get("Guild_Post_104");

		}
		
		if(noticeInput != null)
		{

			// Input starts disabled and is switched on only for members who hold the EditNotice
			// power; everyone else gets read-only text.
			noticeInput.GetComponent<UIInput>().enabled = false;
			if(Singleton<DataCenter>.Ins.m_GuildData.isInGuild())
			{
				if(Singleton<DataCenter>.Ins.m_GuildData.IfHasPowerByPowerType(EGuildPowerType.EditNotice))
				{
					noticeInput.GetComponent<UIInput>().enabled = true;
					
					// An empty notice shows placeholder text as the input text; OnLoseFocus does
					// not send it untouched.
					if(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().notice == string.Empty)
					{
						noticeInput.GetComponent<UIInput>().text = Localization.instance.Get("Guild_Main_111");
					}
					else
					{
						noticeInput.GetComponent<UIInput>().text = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().notice;
					}
				}
				else
				{
					// For a member without the power, an empty notice shows a localized line
					// formatted with the guild name; a non-empty one is shown as stored.
					if(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().notice == string.Empty)
					{
						noticeInput.GetComponent<UIInput>().text = string.Format(Localization.instance.Get("Guild_Main_104"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildname);
					}
					else
					{
						noticeInput.GetComponent<UIInput>().text = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().notice;
					}		
				}
			}
			else
			{
				// A player outside a guild sees a localized prompt in place of a notice.
				noticeInput.GetComponent<UIInput>().text = Localization.instance.Get("Guild_Create_103");
			}
			
			// Lets the label read markup tags inside the notice text rather than printing them.
			noticeInput.GetComponent<UIInput>().label.supportEncoding = true;
		}

	}

	/// <summary>
	/// Hides both views so that callers can switch exactly one back on.
	/// </summary>
	private void ResetUI()
	{	
		UnJoinGuildNode.SetActive(false);
		HasJoinedGuildNode.SetActive(false);
	}

	/// <summary>
	/// Redraws the whole screen first, then fills the guild info block from the first entry of the
	/// list; the list must hold at least one entry.
	/// </summary>
	private void setMyGuildInfo(List<Guild_Response> response)
	{
		RefreshUI ();

		Guild_Response guildResponse = response [0];
		// The config key is a fixed base plus the guild level; for example, level 3 gives key
		// 380000003. Without a matching row the method stops, so the info block and the default
		// panel are both skipped.
		UnionMainConfig config = Singleton<ConfigMG> .Ins.m_UnionMainTable.GetConfigByKey(380000000 + guildResponse.guildlv);
		
		if(config == null)
		{
			return;
		}


		UnityUtility.SetChildObjectValue (OurGuildinfoNode, "Name", guildResponse.guildname.ToString());
		UnityUtility.SetChildObjectValue (OurGuildinfoNode, "Ranking", Localization.instance.Get ("Guild_View_106") + ":" + guildResponse.guildrank);
		
		// The member line reads as "current/limit", with the limit taken from the guild level
		// through DataCenter.
		int maxMemLimit = Singleton<DataCenter>.Ins.m_GuildData.getMaxMemberLimitByLv(guildResponse.guildlv);
		
		UnityUtility.SetChildObjectValue (OurGuildinfoNode, "Members", Localization.instance.Get ("Guild_View_107") + ":" + guildResponse.memnum + "/" + maxMemLimit);
		
		GameObject levelNodeObj = null;
		UnityUtility.FindChildTraversing(OurGuildinfoNode.transform,"LevelNode", ref levelNodeObj);
		
		if(levelNodeObj != null)
		{
			UnityUtility.SetChildObjectValue (levelNodeObj, "Level", guildResponse.guildlv.ToString());

			// A UnionExp of -1 shows a full bar and a localized text instead of a ratio.
			if(config.UnionExp == -1)
			{
				levelNodeObj.GetComponentInChildren<UISlider>().sliderValue = 1f;
				UnityUtility.SetChildObjectValue (levelNodeObj, "Experience", Localization.instance.Get("Guild_102"));
			}
			else
			{
				// Example: guildexp 150 with UnionExp 600 gives a slider value of 0.25 and the
				// text "150/600".
				levelNodeObj.GetComponentInChildren<UISlider>().sliderValue = (float)guildResponse.guildexp / (float)config.UnionExp;
				UnityUtility.SetChildObjectValue (levelNodeObj, "Experience", guildResponse.guildexp + "/" + config.UnionExp);
			}		
		}

		// Runs last, after the guild info is on screen, and opens any panel requested through
		// setDefaultShowPanel.
		showDefaulPanel();
	}


	/// <summary>
	/// Sets up one feature button. showLevel toggles its LevelNode child, canDonate toggles its
	/// UpgradeBtn child, Name goes to the child called "Label", and Level goes to the first label
	/// under LevelNode.
	/// </summary>
	private void RefreshGuildBtnUI(GameObject obj, bool canDonate, bool showLevel = true, string Name = "", string Level = "")
	{		
		// Inactive buttons are left untouched, so the hidden view's buttons keep their old text.
		if(!obj.activeSelf)
		{
			return;
		}

		Transform trLevelNode = obj.transform.FindChild ("LevelNode");
		if (null != trLevelNode) {
			trLevelNode.gameObject.SetActive (showLevel);
		}
		Transform trUpgradeBtn = obj.transform.FindChild ("UpgradeBtn");
		if (null != trUpgradeBtn) {
			trUpgradeBtn.gameObject.SetActive (canDonate);
		}

		// LevelNode and UpgradeBtn are optional children, but "Label" is read without a check.
		UILabel itemName = obj.transform.FindChild ("Label").GetComponent<UILabel> ();
		itemName.text = Name;
		if (null != trLevelNode) {
			UILabel itemLv = trLevelNode.GetComponentInChildren<UILabel> ();
			itemLv.text = Level;
		}
	}

	void RefreshUI()
	{
		// Hiding both views before the membership test means only the matching one ends up
		// visible.
		ResetUI();

		RefreshNoticeNode();

		if(Singleton<DataCenter>.Ins.m_GuildData.isInGuild())
		{
			HasJoinedGuildNode.SetActive(true);

			// Hall shows the guild level without an upgrade button; boss and store show their own
			// levels with one.
			RefreshGuildBtnUI (GuildHallBtn, false, true, Localization.instance.Get ("Guild_Main_101"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildlv.ToString());
			RefreshGuildBtnUI (GuildBossBtn, true, true, Localization.instance.Get ("Guild_Main_103"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv.ToString());
			RefreshGuildBtnUI (GuildStoreBtn, true, true, Localization.instance.Get ("Guild_Main_102"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shoplv.ToString());
		}
		else
		{
			UnJoinGuildNode.SetActive(true);

			RefreshGuildBtnUI (CreateGuildBtn, false, false, Localization.instance.Get ("Guild_Create_101"), string.Empty);
			RefreshGuildBtnUI (GuildRankingBtn, false, false, Localization.instance.Get ("Guild_Create_102"), string.Empty);
		}

		// Other listeners are told to redraw guild currency each time this screen is redrawn.
		Singleton<NotificationMG>.Ins.Broadcast (AllEvent.Guild_Currency_Update);
	}

	/// <summary>
	/// Only switches visibility to the member view; labels, notice and levels stay as they were
	/// until the next refresh.
	/// </summary>
	private void SwitchToHasJoinedGuildNode()
	{
		ResetUI();
		
		HasJoinedGuildNode.SetActive(true);
		GuildHallBtn.SetActive(true);
		GuildBossBtn.SetActive(true);
		GuildStoreBtn.SetActive(true);
	}

	private void OnShowChatRedPoint(bool show)
	{
		// ChatBtn must have a child named "RedPoint"; this is also called from Awake.
		GameObject redPoint = ChatBtn.transform.FindChild("RedPoint").gameObject;
		redPoint.SetActive(show);
	}

	/// <summary>
	/// The id argument is ignored; all three feature buttons are redrawn from the cached guild
	/// record, the same way the member branch of RefreshUI draws them.
	/// </summary>
	private void DonateSuccess(Int32 pid)
	{
		RefreshGuildBtnUI (GuildHallBtn, false, true, Localization.instance.Get ("Guild_Main_101"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildlv.ToString());
		RefreshGuildBtnUI (GuildBossBtn, true, true, Localization.instance.Get ("Guild_Main_103"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().bosslv.ToString());
		RefreshGuildBtnUI (GuildStoreBtn, true, true, Localization.instance.Get ("Guild_Main_102"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().shoplv.ToString());
	}

	/// <summary>
	/// Redraws only the hall button and the level block, using the same key and experience rules as
	/// setMyGuildInfo.
	/// </summary>
	private void UpdateGuildContribution()
	{
		Guild_Response data = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo();

		RefreshGuildBtnUI (GuildHallBtn, false, true, Localization.instance.Get ("Guild_Main_101"), data.guildlv.ToString());


		// Unlike setMyGuildInfo, this lookup is not checked for a missing row before UnionExp is
		// read.
		UnionMainConfig config = Singleton<ConfigMG>.Ins.m_UnionMainTable.GetConfigByKey(380000000 + data.guildlv);

		GameObject levelNodeObj = null;
		UnityUtility.FindChildTraversing(OurGuildinfoNode.transform,"LevelNode", ref levelNodeObj);
		if(levelNodeObj != null)
		{
			UnityUtility.SetChildObjectValue (levelNodeObj, "Level", data.guildlv.ToString());

			if(config.UnionExp == -1)
			{
				levelNodeObj.GetComponentInChildren<UISlider>().sliderValue = 1f;
				UnityUtility.SetChildObjectValue (levelNodeObj, "Experience", Localization.instance.Get("Guild_102"));
			}
			else
			{
				levelNodeObj.GetComponentInChildren<UISlider>().sliderValue = (float)data.guildexp / (float)config.UnionExp;
				UnityUtility.SetChildObjectValue (levelNodeObj, "Experience", data.guildexp + "/" + config.UnionExp);
			}
		}
	}

	private void RedPointShowFunc()
	{
		// Both flags come from DataCenter, so this runs on each Guild_Notify and once from Awake.
		GuildHallRedPoint.SetActive (Singleton<DataCenter>.Ins.m_GuildData.IsGuildHallRedShow ());
		GuildBossRedPoint.SetActive (Singleton<DataCenter>.Ins.m_GuildData.IsGuildBossRedShow ());
	}

	#region Btn interface

	private void OnBackBtnClick(GameObject obj)
	{
		UiFactory.Ins.UnshowUI (gameObject, UIEffectType.None);
	}

	private void OnChatBtnClick(GameObject obj)
	{
		// The chat panel opens in both cases; only a guild member gets the guild tab selected by
		// default.
		if(Singleton<DataCenter>.Ins.m_GuildData.isInGuild())
		{
			GameObject jiuguanPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel,false, UIEffectType.None);
			jiuguanPanel.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_Guild);
		}
		else
		{
			GameObject jiuguanPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel,false, UIEffectType.None);
		}

	}

	private void OnCreateGuildBtnClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.CreateGuildPanel,false, UIEffectType.None);
	}

	private void OnGuildRankingBtnClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.GuildRankingPanel,false, UIEffectType.None);
	}

	private void OnGuildHallBtnClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.GuildHallPanel,false, UIEffectType.None);
	}

	private void OnGuildBossBtnClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.GuildBossPanel,false, UIEffectType.None);
	}

	private void OnGuildStoreBtnClick(GameObject obj)
	{
		// Opens the shared store panel in guild-store mode with the HeroDebris category selected.
		GameObject data = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel,false, UIEffectType.None);
		data.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.GuildStore, Categories.HeroDebris);
	}

	private void OnGuildBossDonateBtnClick(GameObject obj)
	{
		// Boss and store donations share one donate panel, and the staff type passed to setData
		// picks between them.
		GameObject data = UiFactory.Ins.ShowModalUI(UiPrefabName.GuildDonatePanel,false, UIEffectType.None);
		data.GetComponent<GuildDonatePanelLogic>().setData(EUnionStaffType.GuildBoss);
	}

	private void OnGuildStoreDonateBtnClick(GameObject obj)
	{
		GameObject data = UiFactory.Ins.ShowModalUI(UiPrefabName.GuildDonatePanel,false, UIEffectType.None);
		data.GetComponent<GuildDonatePanelLogic>().setData(EUnionStaffType.GuildStore);
	}

	private void OnExitGuildBtnClick(GameObject obj)
	{
		Singleton<GuildMG>.Ins.ExitGuild();
	}

	/// <summary>
	/// Sends whatever text the input holds, unchanged text included, but not the untouched placeholder
	/// of an empty notice.
	/// </summary>
	void OnLoseFocus()
	{
		// Both parts of the test are needed: a non-empty notice is sent even when its text happens
		// to equal the placeholder.
		if (Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().notice == string.Empty && noticeInput.GetComponent<UIInput>().text == Localization.instance.Get("Guild_Main_111"))
		{
			return;
		}
		Singleton<GuildMG>.Ins.ModifyAnnouncement(noticeInput.GetComponent<UIInput>().text);
	}
	#endregion

	/// <summary>
	/// The first payload item is the result code, and the second is read as a byte array.
	/// </summary>
	private void ModifyAnnoucementResponse(object _EventData) {
		UInt16 iResult = (UInt16)EventData.First (_EventData);
		// A non-zero result puts the stored notice back into the input, discarding the player's
		// edit.
		if (iResult > 0) {
			RefreshNoticeNode();
			return;
		}
		
		Byte[] iData = (Byte[])EventData.Second (_EventData);

		// On success the input's current text becomes the cached notice; the panel is then redrawn
		// from it and a confirmation alert pops up.
		Singleton<DataCenter>.Ins.m_GuildData.setMyGuildNotice(noticeInput.GetComponent<UIInput>().text);
		RefreshNoticeNode();
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100139));
	}
}
