/*
 * Keeps the wealth area's currency labels in step with player data. Awake subscribes one handler
 * per update event, and OnDestroy removes the same six. Start fills every label once, so values
 * show before any event arrives. Each handler reads its current value from GlobalMG's play data
 * controller or from DataCenter and writes it as text.
 */
using UnityEngine;

public class PlayerWealthAreaLogic : MonoBehaviour
{
	public UILabel Token;
	public UILabel Gold;
    public UILabel PraisePoint;
    public UILabel Energy;

    public UILabel GuildCurrency;
    public UILabel GuildContribution;

    void Awake()
	{
		NotificationMG.Ins.AddListener(AllEvent.Gold_Update,UpdateGold);
		NotificationMG.Ins.AddListener(AllEvent.Token_Update,UpdateToken);
        NotificationMG.Ins.AddListener (AllEvent.Friend_Praise_Point_Item, UpdatePraisePoint);
        NotificationMG.Ins.AddListener(AllEvent.Energy_Update,UpdateEnergy);

        NotificationMG.Ins.AddListener(AllEvent.Guild_Currency_Update, UpdateGuildCurrency);
        NotificationMG.Ins.AddListener(AllEvent.Guild_Contribution_Update, UpdateGuildContribution);

    }

	void OnDestroy()
	{
		NotificationMG.Ins.RemoveListener(AllEvent.Gold_Update,UpdateGold);
		NotificationMG.Ins.RemoveListener(AllEvent.Token_Update,UpdateToken);
        NotificationMG.Ins.RemoveListener (AllEvent.Friend_Praise_Point_Item, UpdatePraisePoint);
        NotificationMG.Ins.RemoveListener(AllEvent.Energy_Update,UpdateEnergy);

        NotificationMG.Ins.RemoveListener(AllEvent.Guild_Currency_Update, UpdateGuildCurrency);
        NotificationMG.Ins.RemoveListener(AllEvent.Guild_Contribution_Update, UpdateGuildContribution);

    }
	void Start()
	{
		UpdateGold();
		UpdateToken();
        UpdatePraisePoint();
        UpdateEnergy();
        UpdateGuildCurrency();
        UpdateGuildContribution();
    }
	void UpdateGold()
	{
		// The Gold and Token labels are written without a null check, so both must be assigned;
		// the other four labels are optional and left untouched when unset.
		Gold.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum (ResourceType.GOLD).ToString();
	}

	void UpdateToken()
	{
		Token.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum (ResourceType.TOKEN).ToString();
	}

    void UpdatePraisePoint()
    {
        if (PraisePoint != null)
            PraisePoint.text = DataCenter.Ins.m_FriendData.LeftPraiseTimes().ToString();
    }

    void UpdateEnergy()
    {
        if (Energy != null)
            Energy.text = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY).ToString();
    }
    void UpdateGuildCurrency()
    {
        if (GuildCurrency != null)
            GuildCurrency.text = DataCenter.Ins.m_GuildData.guildCurrencyNum().ToString();
    }
    void UpdateGuildContribution()
    {
        if (GuildContribution != null)
            GuildContribution.text = DataCenter.Ins.m_GuildData.guildContribution().ToString();
    }

	void Update()
	{

	}
}
