/*
 * A panel comparing a hero before and after a star evolution. The caller passes the old HP, attack
 * and defence to setStarEvolvePanel; the new values are read from the selected hero's base
 * attributes. Start only wires the close button and fills the title labels, so the data can be set
 * before or after it runs.
 */
using UnityEngine;

public class StarEvolve : MonoBehaviour
{
    public GameObject heroAvatarBefore;
    public GameObject heroAvatarAfter;
    public GameObject lifeSlot;
    public GameObject closeBtn;
    public GameObject offenseSlot;
    public GameObject defendSlot;

    private ShopHeroData m_heroData;
    public UILabel lifeLabel;
    public UILabel offenseLabel;
    public UILabel deffendLabel;

    ActorAdvancedConfig advancedConfig;

    private int m_beforeHP;
    private int m_beforeATK;
    private int m_beforeDEF;
	void Start()
    {
        UIEventListener.Get(closeBtn).onClick = OnBackBtnClick;

        setPanelLabel();
    }

    /// <summary>
    /// 设置当前面板信息
    /// </summary>
    /// <param name="data"></param>
    /// <param name="beforeHP"></param>
    /// <param name="beforeATK"></param>
    /// <param name="beforeDEF"></param>
    public void setStarEvolvePanel(ShopHeroData data, int beforeHP, int beforeATK, int beforeDEF)
    {
        m_heroData = data;
        m_beforeATK = beforeATK;
        m_beforeHP = beforeHP;
        m_beforeDEF = beforeDEF;
        setAvatar();
        setAttribute();
    }
    private void setPanelLabel()
    {
        lifeLabel.text = Localization.instance.Get("prefabs_95_01");
        offenseLabel.text = Localization.instance.Get("prefabs_95_02");
        deffendLabel.text = Localization.instance.Get("prefabs_95_03");
    }
    /// <summary>
    /// 设置头像对比
    /// </summary>
    private void setAvatar()
    {
        // The hero is found by RolePanelScript's selected ID, not by m_heroData. The before avatar
        // gets one star fewer than the current evolve star; at 0 stars its star count is left
        // unset.
        int evolveStar = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()].GetEvoloveStar();
        heroAvatarBefore.GetComponent<HeroAvatarSlot>().SetHeroItemData(m_heroData);
        if (evolveStar > 0)
        {
            heroAvatarBefore.GetComponent<HeroAvatarSlot>().setStars(evolveStar - 1);
        }
        // Colliders are disabled so the two avatars ignore clicks on this panel.
        heroAvatarBefore.collider.enabled = false;

        heroAvatarAfter.GetComponent<HeroAvatarSlot>().SetHeroItemData(m_heroData);
        heroAvatarAfter.collider.enabled = false;

        setAttribute();
    }

    /// <summary>
    /// 设置数据对比
    /// </summary>
    private void setAttribute()
    {
        // Each slot needs children named "numBefore" and "numAfter" holding UILabels; otherwise
        // Find returns null and the line throws. Example: old HP 1200 shown beside the current
        // MaxHeath value.
        AttributeData attribute = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()].m_AttributeDatas[(int)ObjectAttributeType.BaseAttributes];
        lifeSlot.transform.Find("numBefore").GetComponent<UILabel>().text = m_beforeHP.ToString();
        lifeSlot.transform.Find("numAfter").GetComponent<UILabel>().text = attribute._PropertiesChangeByValue[(int)BasePropertiesAttributeType.MaxHeath].ToString();
       
        offenseSlot.transform.Find("numBefore").GetComponent<UILabel>().text = m_beforeATK.ToString();
        offenseSlot.transform.Find("numAfter").GetComponent<UILabel>().text = attribute._PropertiesChangeByValue[(int)BasePropertiesAttributeType.PhysicalAttack].ToString();

        defendSlot.transform.Find("numBefore").GetComponent<UILabel>().text = m_beforeDEF.ToString();
        defendSlot.transform.Find("numAfter").GetComponent<UILabel>().text = attribute._PropertiesChangeByValue[(int)BasePropertiesAttributeType.PhysicalDefense].ToString();
    }

    void closePanel()
    {
        if ( gameObject != null )
        {
            Destroy(gameObject);
        }
    }
    void OnBackBtnClick(GameObject obj)
    {
        Destroy(gameObject);
    }
}
