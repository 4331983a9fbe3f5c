/*
 * Shows one friend-praise reward slot on top of itemLogic. setFriendItemData stores the config and
 * shows the VIP requirement. setReceivedState resets the slot, then shows the received mark, the
 * claim effect or a grey icon, and enables clicks for both claimable and unclaimable slots. A
 * click checks the VIP level first, then the praise count, before asking the friend controller to
 * claim the reward.
 */
using UnityEngine;

public class GetRewardItemLogic:itemLogic
{
    public GameObject HasRewardMark;
    public UITexture HasRewardMarkTexture;
    public GameObject VIPMark;
    public UITexture VIRMarkTexture;
    public GameObject VIPLabel;
    public GameObject RewardEffect;
    
    private FriendPraiseConfig config;
    private BoxCollider boxCollider;

    // Use this for initialization
    void Start()
    {
        // The collider starts disabled so the slot cannot be clicked until setReceivedState
        // enables it. setInitState also fetches the collider, in case it is called before Start.
        if (boxCollider == null)
        {
            boxCollider = this.gameObject.GetComponent<BoxCollider>();
            if (boxCollider != null)
		    {    
                boxCollider.enabled = false;
		    }
        }
        
        TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("layer_40_5", "IconAtlas");
        if (texTexture != null)
        {
            texTexture.setUITexture(VIRMarkTexture);
        }

        texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("chengjiu_4", "IconAtlas");
        if (texTexture != null)
        {
            texTexture.setUITexture(HasRewardMarkTexture);
        }
    }

    public virtual void OnClick()
    {
        // The config is read again from the table by ID rather than using the stored object
        // directly.
        FriendPraiseConfig localConfig = Singleton<ConfigMG>.Ins.m_FriendPraiseTable.GetConfigByKey(config.ID) as FriendPraiseConfig;

        // NeedVIp is a string and is parsed on every click. With NeedVIp "3" and VIP level 2, for
        // example, an alert appears that can open the VIP panel.
        if (int.Parse(localConfig.NeedVIp) > Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
                MsgAlertType.kMsgSecondAlert, new CombatEventData(210000058),
                goToVIPPanel, null); 
            return;
        }

        // When the praise count is too low, the click does nothing; this is the path an
        // unclaimable slot takes once it passes the VIP check.
        if (localConfig.NeedNum > Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount)
        {
            return;
        }

        Singleton<GlobalMG>.Ins.m_FriendController.GetPraisedReward(config.ID);
    }

    public FriendPraiseConfig GetCurrentFriendPraiseConfig()
    {
        return config;
    }

    public void setFriendItemData(FriendPraiseConfig _conf)
    {
        config = _conf;
        setVip();
    }

    /// <summary>
    /// Each call starts from the reset state, so only the mark, effect or grey tint for the given
    /// state remains.
    /// </summary>
    public void setReceivedState(RewardState _state)
    {
        setInitState();

        switch(_state)
        {
            case RewardState.HasReceive:
                HasRewardMark.SetActive(true);
                break;
            case RewardState.CanReceive:
                boxCollider.enabled = true;
                RewardEffect.SetActive(true);
                break;
            case RewardState.CannotReceive:
                ItemIcon.color = Color.grey;
                boxCollider.enabled = true;
                break;
            default:
                break;
        }
    }

    void setInitState()
    {
        HasRewardMark.SetActive(false);
        ItemIcon.color = Color.white;
        if (boxCollider == null)
        {
            boxCollider = this.gameObject.GetComponent<BoxCollider>();
        }
        boxCollider.enabled = false;
        RewardEffect.SetActive(false);
    }

    void setVip()
    {
        // "0" hides the VIP mark and clears its label. "2" shows the mark with the label "VIP2".
        if (int.Parse(config.NeedVIp) > 0)
        {
            VIPMark.SetActive(true);
            VIPLabel.GetComponent<UILabel>().text = "VIP" + config.NeedVIp;
        }
        else
        {
            VIPMark.SetActive(false);
            VIPLabel.GetComponent<UILabel>().text = string.Empty;
        }
    }

    void goToVIPPanel()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.VIPPanel);
    }
}
