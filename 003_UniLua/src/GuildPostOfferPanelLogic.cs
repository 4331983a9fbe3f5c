/*
 * Edits the guild's description. Awake sets the title and button texts, caps the input length from
 * the UnionPostLength setting, and fills the input with the stored description or a guild-named
 * default, keeping that first text as preContent. Post sends the text only if it differs from
 * preContent. A Post_Offer_Success event writes the text into the cached guild record and closes
 * the panel.
 */
using UnityEngine;

public class GuildPostOfferPanelLogic : MonoBehaviour {

	public UILabel TitleLabel;
	public UIInput content;

	public GameObject PostBtn;
	public GameObject BackBtn;

	/// <summary>
	/// Snapshot of the input taken right after it is filled; Post compares the text against it.
	/// </summary>
	private string preContent = string.Empty;
	#region MonoBehaviour interface

	void Awake()
	{
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Post_Offer_Success, PostSuccess);

		UIEventListener.Get(PostBtn).onClick = OnPostBtnClick;
		UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;

		setText();
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Post_Offer_Success, PostSuccess);
	}

	#endregion

	private void setText()
	{
		TitleLabel.text = Localization.instance.Get ("Guild_Post_103");
		UnityUtility.SetChildObjectValue (PostBtn, "Label", Localization.instance.Get ("Guild_Post_105"));

		SettingConfig config = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey ("UnionPostLength");
		// The setting value is parsed with int.Parse, so the row must exist and hold an integer;
		// for example "120" limits input to 120 characters.
		content.maxChars = int.Parse (config.Value);

		if(Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guild_desc == string.Empty)
		{
			// An empty description is replaced by a default text formatted with the guild name,
			// and that text also becomes preContent, so posting it untouched sends nothing.
			content.text = string.Format (Localization.instance.Get ("Guild_Post_106"), Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guildname);
		}
		else
		{
			content.text = Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guild_desc;
		}

		preContent = content.text;
	}

	#region Callback interface

	private void PostSuccess()
	{
		// Writes the input's text at the moment of success into the cached guild record, so the
		// panel shows it the next time it opens.
		Singleton<DataCenter>.Ins.m_GuildData.getMyGuildDetailInfo().guild_desc = content.text;
		UiFactory.Ins.UnshowUI (gameObject, UIEffectType.None);
	}

	#endregion

	#region Btn interface
	
	private void OnPostBtnClick(GameObject obj)
	{
		// Unchanged text returns at once; no request is sent and the panel stays open.
		if(content.text == preContent)
		{
			return;
		}

		Singleton<GuildMG>.Ins.GuildPostOfferDes (content.text);
	}
	
	private void OnBackBtnClick(GameObject obj)
	{
		UiFactory.Ins.UnshowUI (gameObject, UIEffectType.None);
	}
	
	#endregion
}
