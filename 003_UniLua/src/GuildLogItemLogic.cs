/*
 * Fills one row of the guild log list. setData stores a server log entry and refreshes the row,
 * writing its local time to the "Time" child and a localized sentence chosen by the entry's type
 * to the "Content" child. The sentence comes from a localization template filled with the entry's
 * val_list strings; donation entries also draw on the staff and item config tables.
 */
using UnityEngine;
using Cmd;

public class GuildLogItemLogic : MonoBehaviour {

    /// <summary>
    /// Set only through setData, and RefreshUI reads it, so it must be assigned before any refresh.
    /// </summary>
    Cmd.GuildLog_Response m_Log;

	void Awake () {
	}

    void RefreshUI()
    {
        UnityUtility.SetChildObjectValue(gameObject, "Time", UnityUtility.GetSerTimeToLocalTimeStringMDHM(m_Log.updatetime));

        UnityUtility.SetChildObjectValue(gameObject, "Content", GetContentByType((int)m_Log.type));
    }

    /// <summary>
    /// Returns an empty string for unknown types. Each case reads val_list at the indexes its
    /// template needs, so an entry must carry that many values.
    /// </summary>
    string GetContentByType(int logType) {
        string content = string.Empty;
        switch (logType) {
            case 1://成功踢除了玩家3
                content = string.Format(Localization.instance.Get("Guild_Report_104"), m_Log.val_list[0]);
                break;
            case 2://玩家3离开了公会
                content = string.Format(Localization.instance.Get("Guild_Report_105"), m_Log.val_list[0]);
                break;
            case 3://玩家3加入了公会
                content = string.Format(Localization.instance.Get("Guild_Report_106"), m_Log.val_list[0]);
                break;
            case 4://恭喜玩家3升职为公会长
                content = string.Format(Localization.instance.Get("Guild_Report_107"), m_Log.val_list[0]);
                break;
            case 5://恭喜玩家3升职为副会长
                content = string.Format(Localization.instance.Get("Guild_Report_108"), m_Log.val_list[0]);
                break;
            case 6://服务器公告更新
                content = string.Format(Localization.instance.Get("Guild_Report_109"));
                break;
            case 7://恭喜玩家3捐赠了3个4，获得5点公会建设值
                // val_list[1] holds the staff config key as text; if no config matches, the
                // content stays empty.
                UnionStaffConfig config = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfigByKey(int.Parse(m_Log.val_list[1]));
                if (config == null) { break; }
                string type = string.Empty;
                // Types 1 and 2 pick one of two localized labels; any other type leaves the label
                // empty but still formats the sentence.
                if (config.Type == 1)
                {
                    type = Localization.instance.Get("Guild_Main_102");
                }
                else if (config.Type == 2)
                {
                    type = Localization.instance.Get("Guild_Main_103");
                }
                var item = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(config.ItemID);
                // Arguments fill the template in order: the player from val_list[0], the label,
                // the configured ItemNum, then the item's localized name.
                content = string.Format(Localization.instance.Get("Guild_Report_111"), m_Log.val_list[0], type, config.ItemNum, Localization.instance.Get(item.NameKey));
                break;
            case 8://恭喜玩家3晋升角色到玩家4级
                content = string.Format(Localization.instance.Get("Guild_Report_110"), m_Log.val_list[0], m_Log.val_list[1]);
                break;
            default:
                break;
        }
        return content;
    }

    public void setData(Cmd.GuildLog_Response log) {
        m_Log = log;
        RefreshUI();
    }
}
