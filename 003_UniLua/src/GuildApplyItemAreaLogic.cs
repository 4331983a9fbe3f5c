/*
 * Shows one guild join application. setData stores the application, and RefreshUI fills the name,
 * level, fight power, head icon and quality frame. The agree and ignore buttons are hidden in
 * Awake and shown only when the local member has approval power. A click passes the applicant's
 * uid to GuildMG.
 */
using UnityEngine;

public class GuildApplyItemAreaLogic : MonoBehaviour {

    public GameObject AgreeBtn;
    public GameObject IgnoreBtn;
    public GameObject HeadBtn;

    public UITexture HeadTexture;
    public UISprite HeadQualitySprite;

    public UILabel NameLabel;
    public UILabel LevelLabel;
    public UILabel FightPointLabel;

    private Cmd.GuildApplyData m_ApplyData;

    void Awake()
    {
        UIEventListener.Get(AgreeBtn).onClick = OnAgreeBtnClick;
        UIEventListener.Get(IgnoreBtn).onClick = OnIgnoreBtnClick;

        UnityUtility.SetChildObjectValue(AgreeBtn, "Label", Localization.instance.Get("Guild_Check_106"));
        UnityUtility.SetChildObjectValue(IgnoreBtn, "Label", Localization.instance.Get("Guild_Check_105"));

        AgreeBtn.SetActive(false);
        IgnoreBtn.SetActive(false);
    }

    void RefreshUI()
    {
        NameLabel.text = m_ApplyData.username;
        LevelLabel.text = "Lv:" + m_ApplyData.mclv.ToString();
        FightPointLabel.text = m_ApplyData.ftcapacity.ToString();

        MercenaryHeadConfig config = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(m_ApplyData.avatar);
        // An unknown avatar returns here, before the head, the frame and the power check, so the
        // buttons stay hidden.
        if (config == null)
            return;
        TexTexture texture= Singleton<TextureAtlasMG>.Ins.getTextureByName(config.ImageIcon, config.ImageAtlas);
        if (texture != null && HeadTexture != null)
        {
            texture.setUITexture(HeadTexture);
        }
        // Quality 3, for example, gives the sprite name "slot_3_1".
        HeadQualitySprite.spriteName = "slot_" + config.Quality.ToString() + "_1";

        if (Singleton<DataCenter>.Ins.m_GuildData.IfHasPowerByPowerType(EGuildPowerType.MemberApproval))
        {
            AgreeBtn.SetActive(true);
            IgnoreBtn.SetActive(true);
        }
    }

    public void setData(Cmd.GuildApplyData data)
    {
        m_ApplyData = data;
        RefreshUI();
    }

    void OnAgreeBtnClick(GameObject obj)
    {
        Singleton<GuildMG>.Ins.AgreeGuildApply(m_ApplyData.uid);
    }

    void OnIgnoreBtnClick(GameObject obj)
    {
        Singleton<GuildMG>.Ins.IgnoreGuildApply(m_ApplyData.uid);
    }
}
