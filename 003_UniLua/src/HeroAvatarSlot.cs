using UnityEngine;

/// <summary>
/// A hero's head with its name, quality frame and stars. In a line-up's hero list a tap
/// puts the hero in the team or takes it out; in an expedition it also shows the hero's life.
/// </summary>
public class HeroAvatarSlot : MonoBehaviour
{
    public UITexture Texture;
    public UITexture GrayTexture;
    public UISprite HeroQualitySprite;
    public UILabel HeroName;
    // Star1 to StarN below it, one for each star.
    public GameObject StarLayer;
    // Shown while the hero is in the team.
    public GameObject SelectedMark;
    public UISlider HpSlider;

    private ShopHeroData m_Data;
    private bool m_CanSelect;
    private bool m_IsDead;

    /// <summary>
    /// canSelect: a tap puts the hero in the team or takes it out; isOutFight: it is in the team;
    /// isDead: it has fallen in the expedition; isEnemy: the opponent's hero, so the player's own
    /// role of that id gives no stars and the head faces the other way.
    /// </summary>
    public void SetHeroItemData(ShopHeroData data, bool canSelect = false, bool isOutFight = false, bool isDead = false, bool isEnemy = false)
    {
        if (data == null)
        {
            return;
        }

        m_Data = data;
        m_CanSelect = canSelect;
        m_IsDead = isDead;

        ActorCommonConfig acConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);
        if (acConfig != null)
        {
            TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(acConfig.ImageIcon + string.Format("{0:D2}", 1), acConfig.ImageAtlas);
            if (texture != null)
            {
                texture.setUITexture(Texture);
            }
            HeroName.text = Localization.instance.Get(acConfig.Name);
        }
        Vector3 scale = Texture.transform.localScale;
        Texture.transform.localScale = new Vector3(isEnemy ? -Mathf.Abs(scale.x) : Mathf.Abs(scale.x), scale.y, scale.z);

        RoleData role;
        if (!isEnemy && Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(data.heroShopConfig.ActorHeroID, out role))
        {
            setStars(role.GetEvoloveStar());
        }
        else
        {
            setStars(0);
        }

        SelectedMark.SetActive(isOutFight);
        GrayTexture.gameObject.SetActive(isDead);
        HpSlider.gameObject.SetActive(false);
    }

    // Quality frame: the head's "slot_<quality>_1".
    public void setQuality(int quality)
    {
        UnityUtility.SetSpriteFromQuality(gameObject, HeroQualitySprite.name, quality);
    }

    public void setStars(int star)
    {
        for (int i = 0; i < StarLayer.transform.childCount; i++)
        {
            StarLayer.transform.GetChild(i).gameObject.SetActive(i < star);
        }
    }

    /// <summary>
    /// The hero's life left in the expedition, from the player's or the opponent's record; at none
    /// the head is grayed.
    /// </summary>
    public void setHeroState(HeroState state)
    {
        if (m_Data == null)
        {
            return;
        }

        int heroId = m_Data.heroShopConfig.ActorHeroID;
        int hp = state == HeroState.My ? Singleton<YuanzhengMG>.Ins.getHeroHpById(heroId) : Singleton<YuanzhengMG>.Ins.getEnemyHeroHpById(heroId);

        HpSlider.gameObject.SetActive(true);
        HpSlider.sliderValue = (float)hp / YuanzhengMG.FullHp;
        m_IsDead = hp <= 0;
        GrayTexture.gameObject.SetActive(m_IsDead);
    }

    /// <summary>
    /// A tap on a hero of the list: in the team it leaves, else it joins while a seat of the four is
    /// free; a fallen hero stays out.
    /// </summary>
    void OnClick()
    {
        if (!m_CanSelect || m_Data == null || m_IsDead)
        {
            return;
        }

        int heroId = m_Data.heroShopConfig.ActorHeroID;
        RoleData member = Singleton<DataCenter>.Ins.choosedRole.Find(x => x.heroID == heroId);
        if (member != null)
        {
            Singleton<DataCenter>.Ins.choosedRole.Remove(member);
        }
        else
        {
            RoleData role;
            if (Singleton<DataCenter>.Ins.choosedRole.Count >= 4 || !Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroId, out role))
            {
                return;
            }
            Singleton<DataCenter>.Ins.choosedRole.Add(role);
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
    }
}
