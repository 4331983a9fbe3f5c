/*
 * Fills one row of the guild hall list from a Guild_Response and, when clicked, asks GuildMG to
 * load that guild's list data. The player's own guild is tinted red and every other row white.
 */
using UnityEngine;
using Cmd;

public class GuildHallItemAreaLogic : MonoBehaviour {
	/// <summary>
	/// Starts as an empty response, so a click before setData still has an object to read.
	/// </summary>
	private Guild_Response m_Guild = new Guild_Response();
	void OnClick()
	{
		Singleton<GuildMG>.Ins.LoadGuildListData(m_Guild.guildidx,1);
	}

	public void setData(Guild_Response data)
	{
		m_Guild = data;
		UnityUtility.SetChildObjectValue(this.gameObject,"RankText",m_Guild.guildrank.ToString());
		UnityUtility.SetChildObjectValue(this.gameObject,"GuildNameText",m_Guild.guildname);
		UnityUtility.SetChildObjectValue(this.gameObject,"ChairmanText",m_Guild.chairmanname);
		UnityUtility.SetChildObjectValue(this.gameObject,"LevelText",m_Guild.guildlv.ToString());
		// The member cap comes from the guild level and is shown as memnum/cap.
		int maxLimit = Singleton<DataCenter>.Ins.m_GuildData.getMaxMemberLimitByLv(m_Guild.guildlv);
		UnityUtility.SetChildObjectValue(this.gameObject,"ManCountText",m_Guild.memnum.ToString() + "/" + maxLimit.ToString());
		if (m_Guild.guildidx == Singleton<DataCenter>.Ins.m_GuildData.guildId)
		{
			GetComponentInChildren<UISprite>().color = Color.red;
		}
		else
		{
			GetComponentInChildren<UISprite>().color = Color.white;
		}
	}

}
