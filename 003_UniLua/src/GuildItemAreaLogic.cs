/*
 * Shows one guild row in the rank list with its stats and an apply or cancel-apply button. setData
 * fills the labels and picks which button to show, based on DataCenter's record of applications
 * for this row's guildidx. Every row listens for the apply and cancel events and recomputes its
 * buttons from DataCenter, so a reply updates all visible rows.
 */
using UnityEngine;
using Cmd;

public class GuildItemAreaLogic:MonoBehaviour {
    /// <summary>
    /// Starts as an empty instance so handlers run before setData read a guildidx rather than a
    /// null reference.
    /// </summary>
    private Guild_Response m_Guild = new Guild_Response();
    public GameObject ApplyBtn;
    public GameObject CancelApplyBtn;

    public GameObject ApplyBtnLabel;
    public GameObject CancelApplyBtnLabel;

    private void OnClick() {
        // Requests one guild-list entry starting at this row's guildidx.
        Singleton<GuildMG>.Ins.LoadGuildListData(m_Guild.guildidx, 1);
    }

    #region//MonoBehaviour 内部回调函数
    void Awake() {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Apply_Guild_Success, OnApplyGuildSuccess);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Cancel_Apply_Guild, OnCancelApplyGuildSuccess);

        ApplyBtnLabel.GetComponent<UILabel>().text = Localization.instance.Get("Guild_Rank_107");
        CancelApplyBtnLabel.GetComponent<UILabel>().text = Localization.instance.Get("Guild_Rank_108");
    }

    void Start() {
        UIEventListener.Get(ApplyBtn).onClick = OnApplyBtnClick;
        UIEventListener.Get(CancelApplyBtn).onClick = OnCancelApplyBtnClick;
    }

    void OnDestroy() {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Apply_Guild_Success, OnApplyGuildSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Cancel_Apply_Guild, OnCancelApplyGuildSuccess);
    }
    #endregion

    #region//Btns call back func
    private void OnApplyBtnClick(GameObject obj) {
        Singleton<GuildMG>.Ins.ApplyGuild(m_Guild.guildidx);
    }

    private void OnCancelApplyBtnClick(GameObject obj) {
        Singleton<GuildMG>.Ins.CancelApplyGuild(m_Guild.guildidx);
    }
    #endregion

    #region //Net call back
    private void OnApplyGuildSuccess() {
        setApplyBtnState(!Singleton<DataCenter>.Ins.m_GuildData.ifHasApplyGuild(m_Guild.guildidx));
    }

    private void OnCancelApplyGuildSuccess() {
        setApplyBtnState(!Singleton<DataCenter>.Ins.m_GuildData.ifHasApplyGuild(m_Guild.guildidx));
    }
    #endregion

    /// <summary>
    /// Keeps exactly one of the two buttons active; a missing button reference is skipped.
    /// </summary>
    private void setApplyBtnState(bool canApply) {
        if (ApplyBtn != null) {
            ApplyBtn.SetActive(canApply);
        }

        if (CancelApplyBtn != null) {
            CancelApplyBtn.SetActive(!canApply);
        }
    }

    public void setData(Guild_Response data) {
        m_Guild = data;
        UnityUtility.SetChildObjectValue(gameObject, "RankText", m_Guild.guildrank.ToString());
        UnityUtility.SetChildObjectValue(gameObject, "GuildNameText", m_Guild.guildname);
        UnityUtility.SetChildObjectValue(gameObject, "ChairmanText", m_Guild.chairmanname);
        UnityUtility.SetChildObjectValue(gameObject, "LevelText", m_Guild.guildlv.ToString());
        // The member limit comes from the guild level, giving text such as "18/30".
        int maxMemberLimit = Singleton<DataCenter>.Ins.m_GuildData.getMaxMemberLimitByLv(m_Guild.guildlv);
        UnityUtility.SetChildObjectValue(gameObject, "ManCountText", m_Guild.memnum.ToString() + "/" + maxMemberLimit.ToString());
        //设置申请按钮和撤销申请按钮的显示状态
        setApplyState(!Singleton<DataCenter>.Ins.m_GuildData.ifHasApplyGuild(m_Guild.guildidx));
    }

    /// <summary>
    /// Public entry that sets the button state, used by setData.
    /// </summary>
    public void setApplyState(bool canApply) {
        setApplyBtnState(canApply);
    }
}
