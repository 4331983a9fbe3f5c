/*
 * Fills one row of a boss damage ranking with rank, name and damage text, in either guild or
 * member mode; each setData overload stores its data and redraws in its own mode.
 */
using UnityEngine;

public class GuildBossDamageRankItemLogic : MonoBehaviour {

        private Cmd.Guild_Response m_data;

        private int m_GuildIndex = 0;
    /// <summary>
    /// RoleData
    /// </summary>
    private Cmd.BossRole m_MemberRankData;

	/// <summary>
	/// Both modes write the same three child labels; in member mode the Guild label holds the role
	/// name.
	/// </summary>
	void RefreshUI(EGuildBossDamageRankType type)
	{
        switch (type)
        {
            case EGuildBossDamageRankType.Guild:
                // Guild rows show the index the caller passes, while member rows show the rank
                // index carried in the BossRole data.
                UnityUtility.SetChildObjectValue(this.gameObject,"Rank", m_GuildIndex.ToString());
                UnityUtility.SetChildObjectValue(this.gameObject, "Guild", m_data.guildname.ToString());
                UnityUtility.SetChildObjectValue(this.gameObject, "Damage", m_data.boss_info.total_damage.ToString());
                break;

            case EGuildBossDamageRankType.Member:
                UnityUtility.SetChildObjectValue(this.gameObject,"Rank", m_MemberRankData.index.ToString());
                UnityUtility.SetChildObjectValue(this.gameObject,"Guild", m_MemberRankData.rolename.ToString());
                UnityUtility.SetChildObjectValue(this.gameObject,"Damage", m_MemberRankData.totaldamage.ToString());
                break;

            default:
                break;
        }
	}

    public void setData(Cmd.Guild_Response data, int index)
    {
        m_data = data;
        m_GuildIndex = index;
        RefreshUI(EGuildBossDamageRankType.Guild);
    }

    /// <summary>
    /// 这个是设置玩家的数据
    /// </summary>
    /// <param name="data"></param>
    public void setData(Cmd.BossRole data)
    {
        m_MemberRankData = data;
        RefreshUI(EGuildBossDamageRankType.Member);
    }
}
