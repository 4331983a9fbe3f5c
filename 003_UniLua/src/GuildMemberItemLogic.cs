/*
 * Draws one row of a member list for the player's own guild. setData stores the member and fills
 * the labels, the head texture and the quality frame from the member record and the avatar config.
 * A click on the row, or on its head button, opens the role info panel for any other member that
 * has role info. That panel gets the guild's id and name from the local player's guild data, not
 * from the member record.
 */
using UnityEngine;

public class GuildMemberItemLogic : MonoBehaviour {

	public GameObject HeadBtn;
	public GameObject WhisperBtn;


	public UITexture HeadTexture;
	public UISprite HeadQualitySprite;
	public UILabel Namelabel;
	public UILabel LevelLabel;
	public UILabel PositionLabel;
	public UILabel StateLabel;
	public UILabel Contribution;

	/// <summary>
	/// Set only by setData; the click handlers read it, so setData must run before the row can be
	/// clicked.
	/// </summary>
	private Cmd.GuildMemberData m_guildMember;


	void Awake()
	{
		UIEventListener.Get (HeadBtn).onClick = OnHeadBtnClick;
		UIEventListener.Get (WhisperBtn).onClick = OnWhisperBtnClick;
	}

	void RefreshUI()
	{
		// An empty name leaves the label as it was, and that text may come from an earlier member
		// if the row is reused.
		if (m_guildMember.username != string.Empty) {
			Namelabel.text = m_guildMember.username;		
		}

		// The position is filled before the role_info check, so a member without role info still
		// shows a name and a position, while level, state, contribution and head are left as they
		// were.
		PositionLabel.text = Singleton<DataCenter>.Ins.m_GuildData.getPositionNameByPost (m_guildMember.guildpost);
		if(m_guildMember.role_info == null)
		{
			return;
		}

		LevelLabel.text = "Lv:" + m_guildMember.role_info.level.ToString ();

		StateLabel.text = UnityUtility.getOnLineOrOffLine(m_guildMember.role_info.last_active_time);
	
		Contribution.text = m_guildMember.contribution.ToString ();

		// A missing avatar config stops the refresh here, and the head texture and quality frame
		// keep their previous values.
		MercenaryHeadConfig tempConfig = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey (m_guildMember.role_info.avatar);
		if (tempConfig == null) {
			return;
		}
		
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName (tempConfig.ImageIcon, tempConfig.ImageAtlas, null);
		if (texture != null && HeadTexture != null) {
			texture.setUITexture (HeadTexture);
		}

		// The frame sprite name is built from the quality; quality 3, for example, gives
		// "slot_3_1".
		HeadQualitySprite.spriteName = "slot_" + tempConfig.Quality + "_1";
	}

	public void setData(Cmd.GuildMemberData guildMember)
	{
		m_guildMember = guildMember;

		RefreshUI ();
	}

	/// <summary>
	/// Opens the role info panel for any member except the local player, when the member has role info.
	/// </summary>
	private void OnClick()
	{
		if(m_guildMember.uid != Singleton<DataCenter>.Ins.m_PlayerData.PlayerId && m_guildMember.role_info != null)
		{
			GameObject jiuGuanShowInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.ShowChatRoleInfoPanel,false, UIEffectType.None);
			jiuGuanShowInfo.GetComponent<ShowChatRoleInfoPanel>().SetData(m_guildMember.uid,
			                                                              m_guildMember.username,
			                                                              m_guildMember.role_info.level,
			                                                              Singleton<DataCenter>.Ins.m_GuildData.guildId,
			                                                              Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildname,
			                                                              m_guildMember.role_info.viplv,
			                                                              m_guildMember.role_info.avatar);
		}
	}
	
	private void OnHeadBtnClick(GameObject obj)
	{
		// Repeats OnClick, so a click on the head button and a click on the row both open the same
		// info panel.
		if(m_guildMember.uid != Singleton<DataCenter>.Ins.m_PlayerData.PlayerId && m_guildMember.role_info != null)
		{
			GameObject jiuGuanShowInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.ShowChatRoleInfoPanel,false, UIEffectType.None);
			jiuGuanShowInfo.GetComponent<ShowChatRoleInfoPanel>().SetData(m_guildMember.uid,
			                                                              m_guildMember.username,
			                                                              m_guildMember.role_info.level,
			                                                              Singleton<DataCenter>.Ins.m_GuildData.guildId,
			                                                              Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildname,
			                                                              m_guildMember.role_info.viplv,
			                                                              m_guildMember.role_info.avatar);
		}
	}
	
	private void OnWhisperBtnClick(GameObject obj)
	{
	
	}
}
