/*
 * Shows the selected hero's name, type icon, star count, illustration and up to four active-skill
 * icons, and displays a skill description tip while an icon is held down. The hero comes either
 * from the player's own roles, looked up by ID, or from the not-hired hero that RolePanelScript
 * reports as selected. The panel redraws when the Select_Hero or Role_Out_Fight_Refresh
 * notification fires, and the same talent-key ordering maps icon slots to skills for both drawing
 * and tips.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroAttributeInfoPanelLogic : MonoBehaviour
{
	public UITexture HeroInsert;
    public UITexture m_texLineBg;
    public UISprite QualitySprite;
    public UISprite m_sptHeroTypeSprite;
    
    public UILabel m_lblHeroName;

    public List<Transform> m_goStarList;
    /// <summary>
    /// Anchor for the star layout; SetStars overwrites its z with -6 before each layout.
    /// </summary>
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;
    public List<UITexture> m_texActiveSkillTextureArray;
	public UILabel TapSkill;

	/// <summary>
	/// Listeners are added here and removed in OnDestroy.
	/// </summary>
	void Awake()
	{
        LabelTextInit();
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, InitAttributeItem);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
    }

    void LabelTextInit()
    {
        TapSkill.text = Localization.instance.Get("ActorPanel_002");
    }

	// Use this for initialization
	void Start () 
	{
		// First draw uses the hero ID currently selected in RolePanelScript, before press handlers
		// are attached to the skill icons.
		InitAttributeItem (RolePanelScript.GetselectHeroId ());
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.HeroAttribute);
        foreach (UITexture skillTexture in m_texActiveSkillTextureArray)
        {
            UIEventListener.Get(skillTexture.gameObject).onPress = OnPressSkillIcon;
        }
	}

    /// <summary>
    /// Also posts UISys_DisableUI, pairing with the enable event posted in Start.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, InitAttributeItem);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.HeroAttribute);
    }

    /// <summary>
    /// Draws an owned hero looked up by ID; the ID must exist in m_RoleDatas.
    /// </summary>
    void UpdateView(int heroId)
    {
        AttributeData dataexfire = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].m_AttributeDatas[8];

        RoleData curHeroData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];

        m_lblHeroName.text = curHeroData._Name;
        SetHeroType(GetHeroType(heroId));
        SetStars(curHeroData.GetEvoloveStar());
        UpdateSkillInfo(curHeroData);
        int cid = curHeroData._ConfigId;
        TexTexture inset = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(cid).Inset, Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(cid).InsetAtlas);
        if (inset != null)
        {
            inset.setUITexture(HeroInsert);
        }
        else
        {
            DebugEx.Error("缺少英雄插画,请检查资源");
        }
        inset = Singleton<TextureAtlasMG>.Ins.getTextureByName("line_00", "IconAtlas");
        if (inset != null)
        {
            inset.setUITexture(m_texLineBg);
        }
    }

    /// <summary>
    /// Same drawing as the ID overload, but for a RoleData supplied directly, such as a not-hired
    /// hero.
    /// </summary>
    void UpdateView(RoleData hero)
    {
        AttributeData dataexfire = hero.m_AttributeDatas[8];

        m_lblHeroName.text = hero._Name;
        SetHeroType(GetHeroType(hero.heroID));
        SetStars(hero.GetEvoloveStar());
        UpdateSkillInfo(hero);
        int cid = hero._ConfigId;
        TexTexture inset = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(cid).Inset, Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(cid).InsetAtlas);
        if (inset != null)
        {

            inset.setUITexture(HeroInsert);
        }
        else
        {
            DebugEx.Error("缺少英雄插画,请检查资源");
        }
        inset = Singleton<TextureAtlasMG>.Ins.getTextureByName("line_00", "IconAtlas");
        if (inset != null)
        {
            inset.setUITexture(m_texLineBg);
        }
    }

    /// <summary>
    /// Clamps the count to the maximum, shows one star texture per earned slot and hides the rest,
    /// then lays out the first starNum slots from the center point. If the star texture is missing,
    /// slot visibility is left unchanged but the layout still runs.
    /// </summary>
    void SetStars(int starNum)
    {
        if (starNum > UIGlobalData.ms_iHeroStarMaxNum)
        {
            starNum = UIGlobalData.ms_iHeroStarMaxNum;
        }
        TexTexture star = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas");
        if (star != null)
        {
            for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; ++i)
            {
                if (i < starNum)
                {
                    UITexture starTexture = m_goStarList[i].GetComponent<UITexture>();
                    star.setUITexture(starTexture);
                    // The z scale falls with slot index: for 3 stars, slots 0–2 get z scales 3, 2
                    // and 1.
                    float starHeight =  starNum - i;
                    starTexture.transform.localScale = new Vector3(UIGlobalData.ms_fHeroAttributeInfoPanelStarSize, UIGlobalData.ms_fHeroAttributeInfoPanelStarSize, starHeight);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {

                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }

        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6);
        UnityUtility.SetUIGameObjectPosOnLeft(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }

    /// <summary>
    /// Linear search of the hero shop table by ActorHeroID; returns 0 when no entry matches.
    /// </summary>
    int  GetHeroType(int iHeroID)
    {
        foreach (HeroShopConfig curConfig in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
        {
            if (curConfig.ActorHeroID == iHeroID)
            {
                return curConfig.HeroType;
            }
        }
        return 0;
    }

    /// <summary>
    /// Types 1–3 map to sprites lei_01–lei_03; any other value, including 0 from GetHeroType,
    /// leaves the current sprite.
    /// </summary>
    void SetHeroType(int iHeroType)
    {
        switch (iHeroType)
        {
            case 3:
                m_sptHeroTypeSprite.spriteName = "lei_03";
                break;
            case 1:
                m_sptHeroTypeSprite.spriteName = "lei_01";
                break;
            case 2:
                m_sptHeroTypeSprite.spriteName = "lei_02";
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Slot i shows the active skill linked to the i-th talent key in the dictionary's enumeration
    /// order. Four keys are read by index, so the hero needs at least four talent entries.
    /// </summary>
    void UpdateSkillInfo(RoleData hero)
    {
        RoleSkillData curActiveSkillData = null;
        RoleTalentSkillData talentData = null;
        List<int> talentDataIDs = new List<int>(hero._skillDatas.GetAllTalentSkills().Keys);
        for (int i = 0; i < 4; ++i)
        {
            // A talent key of 0 leaves that slot's icon as it was.
            int id = talentDataIDs[i];
            if (id == 0)
            {
                continue;
            }
            talentData = hero._skillDatas.GetAllTalentSkills()[id];
            curActiveSkillData = hero._skillDatas.GetAllActiveSkills()[talentData.TalentSkillConfigData.Skill];
            SetSkillSubIcon(i, curActiveSkillData);
        }
    }

    /// <summary>
    /// Scale is set only when the icon texture is found.
    /// </summary>
    void SetSkillSubIcon(int iSkillIndex, RoleSkillData activeSkillData)
    {
        TexTexture bgtexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(activeSkillData.SkillIconName, activeSkillData.SkillIconAtlas);
        if (bgtexture != null)
        {
            bgtexture.setUITexture(m_texActiveSkillTextureArray[iSkillIndex]);
            m_texActiveSkillTextureArray[iSkillIndex].transform.localScale = new Vector3(45, 45, 1);
        }
    }

    /// <summary>
    /// Press-down finds which of the four icons was pressed and shows its skill description
    /// anchored to that widget. Release broadcasts HIDE_NORMAL_TIPSPANEL.
    /// </summary>
    void OnPressSkillIcon(GameObject go, bool state)
    {
        if (state)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (go == m_texActiveSkillTextureArray[i].gameObject)
                {

                    // A selected not-hired hero takes priority; otherwise the owned hero with the
                    // selected ID is used.
                    RoleData hero = RolePanelScript.GetSelectNotHiredHeroRoleData();
                    if (hero == null)
                    {
                        int iHeroId = RolePanelScript.GetselectHeroId();
                        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(iHeroId))
                        {
                            hero = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[iHeroId];
                        }
                    }
                    List<int> talentDataIDs = new List<int>(hero._skillDatas.GetAllTalentSkills().Keys);
                    // Uses the same key ordering as UpdateSkillInfo, so the tip matches the icon
                    // drawn in that slot.
                    if (talentDataIDs.Count > i)
                    {
                        int id = talentDataIDs[i];
                        RoleTalentSkillData talentData = hero._skillDatas.GetAllTalentSkills()[id];
                        RoleSkillData curActiveSkillData = hero._skillDatas.GetAllActiveSkills()[talentData.TalentSkillConfigData.Skill];
                        if (curActiveSkillData != null)
                        {
                            GameObject normalScreenTipsPanelObj = UiFactory.Ins.ShowUI(UiPrefabName.NormalTipsPanel);
                            NormalTipsPanel tipsPanel = normalScreenTipsPanelObj.GetComponent<NormalTipsPanel>();
                            tipsPanel.ShowTips(curActiveSkillData.SkillDesc, go.GetComponent<UIWidget>());
                        }
                        
                    }
                }
            }
        }
        else
        {
            // Sent on every release, regardless of which icon was pressed.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.HIDE_NORMAL_TIPSPANEL);
        }
    }

    /// <summary>
    /// A not-hired selection of 0 means an owned hero is shown, using heroId. Otherwise heroId is
    /// ignored and the not-hired RoleData is drawn if present. The quality sprite is colored before
    /// the view is redrawn.
    /// </summary>
    void InitAttributeItem(int heroId)
    {
        if (RolePanelScript.GetSelectNotHiredHeroID() == 0)
        {
            UnityUtility.SetHeroColourByEvolveStar(QualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].GetQuality());
            UpdateView(heroId);
        }
        else
        {
            RoleData hero = RolePanelScript.GetSelectNotHiredHeroRoleData();
            if (hero != null)
            {
                UnityUtility.SetHeroColourByEvolveStar(QualitySprite, hero.GetQuality());
                UpdateView(hero);
            }
        }
    }

    /// <summary>
    /// Redraws using the hero ID currently selected in RolePanelScript.
    /// </summary>
    void OnRoleRefresh ( )
    {
        InitAttributeItem (RolePanelScript.GetselectHeroId ( ));
    }

}
