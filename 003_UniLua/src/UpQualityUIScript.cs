/*
 * A panel comparing a hero before and after a quality upgrade. The caller must call
 * setBeforeHeroData and setCurHeroData before Start, because Start draws straight from both. The
 * old stats are stored as plain ints, while the current stats come from the live RoleData. If the
 * new quality opens a talent skill, that skill is raised to level 1, and the panel shows its icon,
 * title and value.
 */
using UnityEngine;

public class UpQualityUIScript : MonoBehaviour
{
    public UILabel BeforeHpLabel;
    public UILabel BeforeAtkLabel;
    public UILabel BeforeDefLabel;
    public UILabel HpTitleLabel;
    public UILabel AtkTitleLabel;
    public UILabel DefTitleLabel;
    public UILabel HpLabel;
    public UILabel AtkLabel;
    public UILabel DefLabel;
    public HeroAvatarSlot CurHeroAvatarSlot;
    public HeroAvatarSlot BeforeHeroAvatarSlot;
    public GameObject CloseBtn;

    public GameObject m_goTalentSkillRoot;
    public UISprite m_sptTalentSkillIconBg;
    public UITexture m_texTalentSkillIcon;
    public UILabel m_goTalentSkillDes;
    public UILabel m_lblTalentSkillTitle;

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UpdateView();
        setPanelLabel();
    }

    private void setPanelLabel()
    {
        HpTitleLabel.text = Localization.instance.Get("prefabs_97_01");
        AtkTitleLabel.text = Localization.instance.Get("prefabs_97_02");
        DefTitleLabel.text = Localization.instance.Get("prefabs_97_03");
    }


    private RoleData m_CurData;

    private int m_HpNum;
    private int m_AtkNum;
    private int m_DefNum;
    private int m_Quality;

    /// <summary>
    /// Reads HP, attack and defence from the base attributes, along with the quality, at the time
    /// of the call. Later changes to data do not reach these fields.
    /// </summary>
    public void setBeforeHeroData(RoleData data)
    {
        AttributeData AttributeData = data.m_AttributeDatas[(int)ObjectAttributeType.BaseAttributes];
        m_HpNum = AttributeData._PropertiesChangeByValue[(int)BasePropertiesAttributeType.MaxHeath];
        m_AtkNum = AttributeData._PropertiesChangeByValue[(int)BasePropertiesAttributeType.PhysicalAttack];
        m_DefNum = AttributeData._PropertiesChangeByValue[(int)BasePropertiesAttributeType.PhysicalDefense];
        m_Quality = data.GetQuality();
    }

    public void setCurHeroData(RoleData curData)
    {
        m_CurData = curData;
    }

    private void UpdateView()
    {
        // The hero must be in the shop list; if not, nothing is drawn, including the talent skill
        // section.
        ShopHeroData data = Singleton<HeroShopMG>.Ins.shopHerosList.Find(x => x.heroShopConfig.ActorHeroID == m_CurData.heroID);
        if (data == null)
        {
            return;
        }

        //小头像设置名字品质
        BeforeHeroAvatarSlot.setQuality(m_Quality);
        BeforeHeroAvatarSlot.GetComponent<HeroAvatarSlot>().SetHeroItemData(data);

        // Both avatars get the current evolve star count; only their quality differs.
        if (m_CurData.GetEvoloveStar() > 0)
        {
            BeforeHeroAvatarSlot.GetComponent<HeroAvatarSlot>().setStars(m_CurData.GetEvoloveStar());
        }

        CurHeroAvatarSlot.setQuality(m_CurData.GetQuality());
        CurHeroAvatarSlot.GetComponent<HeroAvatarSlot>().SetHeroItemData(data);

        if (m_CurData.GetEvoloveStar() > 0)
        {
            CurHeroAvatarSlot.GetComponent<HeroAvatarSlot>().setStars(m_CurData.GetEvoloveStar());
        }

        //原始属性
        BeforeHpLabel.text = m_HpNum.ToString();
        BeforeAtkLabel.text = m_AtkNum.ToString();
        BeforeDefLabel.text = m_DefNum.ToString();

        //当前属性
        AttributeData CurAttributeData = m_CurData.m_AttributeDatas[(int)ObjectAttributeType.BaseAttributes];
        HpLabel.text = CurAttributeData._PropertiesChangeByValue[(int)BasePropertiesAttributeType.MaxHeath].ToString();

        AtkLabel.text = CurAttributeData._PropertiesChangeByValue[(int)BasePropertiesAttributeType.PhysicalAttack].ToString();

        DefLabel.text = CurAttributeData._PropertiesChangeByValue[(int)BasePropertiesAttributeType.PhysicalDefense].ToString();

        UpdateTalentSkill();
    }

    private void UpdateTalentSkill()
    {
        bool needShow = false;

        if (m_CurData != null)
        {
            // The quality is used as the key into the advanced config; a missing entry logs an
            // error and leaves the talent section as the prefab set it.
            AdvancedNewConfig advConfig = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(m_CurData.GetQuality());
            if (advConfig == null)
            {
                DebugEx.Error("Can't find AdvancedNewConfig heroId = " + m_CurData.heroID);
                return;
            }
            if (advConfig.OpenSkill > 0)
            {
                // 自动"免费"获取
                m_CurData._skillDatas.UpgradeTalentSkillLevelToLevel(advConfig.OpenSkill, 1);

                RoleTalentSkillData talentSkillData;
                if (m_CurData._skillDatas.GetAllTalentSkills().TryGetValue(advConfig.OpenSkill, out talentSkillData))
                {
                    var iconTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(talentSkillData.TalentSkillConfigData.TalentIconName, talentSkillData.TalentSkillConfigData.TalentIconAtlas);
                    if (iconTex != null)
                    {
                        iconTex.setUITexture(m_texTalentSkillIcon);
                    }


                    UnityUtility.SetHeroColourByEvolveStar(m_sptTalentSkillIconBg, m_CurData.GetQuality());

                    SettingConfig attrTypeConfig = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Shuxing" + talentSkillData.TalentSkillConfigData.InitAtrri);
                    string propType = Localization.instance.Get(attrTypeConfig.Value);

                    // The value at the current level is (Number + Growing × (level − 1)) / 10.
                    // Example: Number 50, Growing 10 and level 1 give 5.
                    float currentValue = (talentSkillData.TalentSkillConfigData.Number + talentSkillData.TalentSkillConfigData.Growing * (talentSkillData.CurrentLevel - 1f)) / 10f;
                    float nextValue = (talentSkillData.TalentSkillConfigData.Number + talentSkillData.TalentSkillConfigData.Growing * talentSkillData.CurrentLevel) / 10f;
                    string percent = string.Empty;
                    if (talentSkillData.TalentSkillConfigData.InitAtrri == (int)BasePropertiesAttributeType.CriticalDodge ||
                        talentSkillData.TalentSkillConfigData.InitAtrri == (int)BasePropertiesAttributeType.CriticalHurt ||
                        talentSkillData.TalentSkillConfigData.InitAtrri == (int)BasePropertiesAttributeType.CriticalProbability)
                    {
                        // For the three critical types, the value is divided by another 1000 and
                        // shown with one decimal: 5000 becomes "5.0%".
                        percent = (currentValue / 1000f).ToString("0.0") + "%";
                    }
                    else
                    {
                        // Rounds the fractional part after adding 1. Mathf.Round sends a half to
                        // the even integer, and the +1 puts that on 2. So 12.5 gives Round(1.5) =
                        // 2, then 2 − 1 + 12 = 13, where Mathf.Round(12.5) alone would give 12.
                        currentValue = Mathf.Round(currentValue - (int)(currentValue) + 1) - 1 + (int)currentValue;
                        nextValue = Mathf.Round(nextValue - (int)(nextValue) + 1) - 1 + (int)nextValue;
                        percent = currentValue.ToString();
                    }

                    m_goTalentSkillDes.text = string.Format(Localization.instance.Get(talentSkillData.TalentSkillConfigData.Des), percent);
                    m_lblTalentSkillTitle.text = Localization.instance.Get("TalentSkillopen_06") + Localization.instance.Get(talentSkillData.TalentSkillConfigData.Name);
                    needShow = true;
                }
            }
        }

        // The talent section is shown only when a skill was found and filled in above.
        m_goTalentSkillRoot.SetActive(needShow);
    }

    void OnCloseBtnClick(GameObject obj)
    {
        Destroy(gameObject);
    }
}
