/*
 * Draws one row of a member list for a guild that may not be the player's own, so the guild's
 * identity comes from the Guild_Response passed to setData. RefreshUI writes the position into
 * StateLabel and the member's ftcapacity into Contribution. A click on the row or on its head
 * button opens the role info panel for any other member that has role info.
 */
using UnityEngine;

public class GuildOtherMemberItemLogic : MonoBehaviour {

	public GameObject HeadBtn;
	public GameObject WhisperBtn;
	
	
	public UITexture HeadTexture;
	public UISprite HeadQualitySprite;
	public UILabel Namelabel;
	public UILabel LevelLabel;
	public UILabel PositionLabel;
	public UILabel StateLabel;
	public UILabel Contribution;
	
	private Cmd.GuildMemberData m_guildMember;
	/// <summary>
	/// Gives the guild id and name to the role info panel; it is set together with the member in
	/// setData.
	/// </summary>
	private Cmd.Guild_Response m_GuildData;


	void Awake()
	{
		UIEventListener.Get (HeadBtn).onClick = OnHeadBtnClick;
		UIEventListener.Get (WhisperBtn).onClick = OnWhisperBtnClick;
	}
	
	void RefreshUI()
	{
		if (m_guildMember.username != string.Empty) {
			Namelabel.text = m_guildMember.username;		
		}

		// When role info is missing, only the name is written; unlike the own-guild row, the
		// position is also skipped because it is filled after this check.
		if(m_guildMember.role_info == null)
		{
			return;
		}

		LevelLabel.text = "Lv:" + m_guildMember.role_info.level.ToString ();



		// StateLabel holds the position name here, not the online state.
		StateLabel.text = Singleton<DataCenter>.Ins.m_GuildData.getPositionNameByPost (m_guildMember.guildpost);

		// The Contribution label shows the member's ftcapacity value from role info.
		Contribution.text = m_guildMember.role_info.ftcapacity.ToString ();
		
		MercenaryHeadConfig tempConfig = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey (m_guildMember.role_info.avatar);
		if (tempConfig == null) {
			return;
		}
		
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName (tempConfig.ImageIcon, tempConfig.ImageAtlas, null);
		if (texture != null && HeadTexture != null) {
			texture.setUITexture (HeadTexture);
		}
		
		// Quality 2, for example, gives the frame sprite "slot_2_1".
		HeadQualitySprite.spriteName = "slot_" + tempConfig.Quality + "_1";
	}
	
	public void setData(Cmd.GuildMemberData guildMember, Cmd.Guild_Response data)
	{
		m_guildMember = guildMember;
		m_GuildData = data;
		
		RefreshUI ();
	}

	private void OnClick()
	{
		if(m_guildMember.uid != Singleton<DataCenter>.Ins.m_PlayerData.PlayerId && m_guildMember.role_info != null)
		{
			GameObject jiuGuanShowInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.ShowChatRoleInfoPanel,false, UIEffectType.None);
			jiuGuanShowInfo.GetComponent<ShowChatRoleInfoPanel>().SetData(m_guildMember.uid, m_guildMember.username, m_guildMember.role_info.level,
			                                                              m_GuildData.guildidx, m_GuildData.guildname,
			                                                              m_guildMember.role_info.viplv,
			                                                              m_guildMember.role_info.avatar);
		}
	}
	
	private void OnHeadBtnClick(GameObject obj)
	{
		// Same check and same panel as OnClick, with the guild id and name taken from m_GuildData.
		if(m_guildMember.uid != Singleton<DataCenter>.Ins.m_PlayerData.PlayerId && m_guildMember.role_info != null)
		{
			GameObject jiuGuanShowInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.ShowChatRoleInfoPanel,false, UIEffectType.None);
			jiuGuanShowInfo.GetComponent<ShowChatRoleInfoPanel>().SetData(m_guildMember.uid, m_guildMember.username, m_guildMember.role_info.level,
			                                                              m_GuildData.guildidx, m_GuildData.guildname,
			                                                              m_guildMember.role_info.viplv,
			                                                              m_guildMember.role_info.avatar);
		}
	}
	
	private void OnWhisperBtnClick(GameObject obj)
	{
		
	}
}
