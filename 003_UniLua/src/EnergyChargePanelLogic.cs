/*
 * Runs the panel where the player spends tokens on energy, with a limited number of purchases.
 * Start wires the two buttons, subscribes to the buy-success and VIP-data notifications, and reads
 * the purchase cap from the VIP controller. It then either uses the cached VIP data or asks the
 * server for it. RefreshUI rebuilds the remaining count, price and energy amount from the purchase
 * count and config values. A click checks tokens and sends the buy request, and the success
 * notification broadcasts the changes and bumps the count locally.
 */
using UnityEngine;
using Cmd;

public class EnergyChargePanelLogic : MonoBehaviour {

    public GameObject BackBtn;
    public GameObject EnergyChargeBtn;
    public UILabel CurrentEnergyChargeTimeslabel;
    public UILabel EnergyChargeTimesDesc;
    public UITexture EnergyChargeTexture;
    public UILabel GemCostLabel;
    public UILabel CristalLabel;
    public UILabel EnergyLabel;
    public UILabel EnergyNumLabel;

    public UILabel ChargeEnergyButton;


    public UILabel BuyEnergyText;
    public UILabel BuyEnergyCristal;

    /// <summary>
    /// Purchase cap for the player's VIP level, read once in Start; it is not re-read if the VIP
    /// level changes while the panel is open.
    /// </summary>
    private int _MaxEnergyChargeTimes = 0;
    /// <summary>
    /// Energy and token price of the next purchase, both set by RefreshUI; BuyEnergyCost stays 0
    /// until the first refresh runs.
    /// </summary>
    private int EnergyNum = 0;
    private int BuyEnergyCost;

	void Start () {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(EnergyChargeBtn).onClick = OnEnergyChargeBtnClicked;

        Singleton<NotificationMG>.Ins.AddListener(AllEvent.VIP_Buy_Energy_Success, OnBuyEnergySuccess);
        Singleton<NotificationMG>.Ins.AddListener<VIPData>(AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);

        EnergyChargeTimesDesc.text = Localization.Localize("EnergyBuy_02");
        // Must be read before SendGetVIPDataRequest below, because that call can run RefreshUI
        // synchronously and RefreshUI subtracts from this cap.
        _MaxEnergyChargeTimes = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BuyPhysicalTimes);

        // Shows the base amount until VIP data arrives; RefreshUI then overwrites it with the
        // count-adjusted value.
        EnergyNumLabel.text = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergy").Value.ToString();

        TexTexture uiTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120604001).IconName, Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120604001).IconAtlas);

        if (uiTexture != null && EnergyChargeTexture != null)
        {
            uiTexture.setUITexture(EnergyChargeTexture);
        }
        SendGetVIPDataRequest();
        setPanelLabel();
	}

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.VIP_Buy_Energy_Success, OnBuyEnergySuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<VIPData>(AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);
    }

    void setPanelLabel()
    {
        BuyEnergyText.text = Localization.instance.Get("prefabs_26_01");
        BuyEnergyCristal.text = Localization.instance.Get("prefabs_26_02");
        ChargeEnergyButton.text = Localization.instance.Get("prefabs_26_03");
        EnergyLabel.text = Localization.instance.Get("prefabs_26_04");
        CristalLabel.text = Localization.instance.Get("prefabs_26_05");
    }

    #region interactive with server

    /// <summary>
    /// With cached VIP data the UI refreshes at once. Otherwise a load request goes out, and the
    /// reply comes back through the VIP_Recieve_VIP_Data notification subscribed in Start.
    /// </summary>
    private void SendGetVIPDataRequest()
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.VipData == null)
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_VIP, null);
        }
        else
        {
            OnRecieveVIPData(Singleton<DataCenter>.Ins.m_PlayerData.VipData);
        }
    }

    #endregion

    #region interactive with UI element

    void OnEnergyChargeBtnClicked(GameObject go)
    {
        // Uses the price computed by the last RefreshUI; when tokens fall short nothing is sent.
        bool isMoneyEnough = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, BuyEnergyCost, true);
        if (isMoneyEnough == false)
            return;
        // No local state changes here; count, energy and tokens are updated only when the success
        // notification arrives.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_VIPENERGY, null);
    }

    void OnBackBtnClick(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
    
    #endregion

    #region event call back

    void OnBuyEnergySuccess()
    {
        // EnergyNum and BuyEnergyCost still hold the values computed before this purchase, so the
        // broadcasts carry what was just bought; tokens are sent as a negative delta.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, EnergyNum);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, (-1) * BuyEnergyCost);

        //显示购买成功
        CombatEventData cd = new CombatEventData(210100012);
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, cd);
        // Updates the count locally instead of reloading VIP data, clamped to the cap: with a cap
        // of 5 and a count of 5, it stays 5.
        Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount++;
        if (Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount > _MaxEnergyChargeTimes)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount = _MaxEnergyChargeTimes;
        }
        RefreshUI();

    }

    void OnRecieveVIPData(VIPData data)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.VipData = data;
        RefreshUI();
    }

    #endregion

    #region helper functions

    void RefreshUI()
    {
        // Remaining purchases are the cap minus the count: cap 5 and count 2 show 3.
        CurrentEnergyChargeTimeslabel.text = string.Format(Localization.Localize("EnergyBuy_01"), (_MaxEnergyChargeTimes - Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount).ToString());
        // Price grows linearly with purchases made: with base 50, add 10 and count 2, the cost is
        // 50 + 10*2 = 70. Energy on the next line follows the same pattern.
        BuyEnergyCost = (int)Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergyTokenBase").Value + (int)Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergyTokenAdd").Value * Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount;

        EnergyNum = (int)Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergy").Value + (int)Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergyAdd").Value * Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount;
        GemCostLabel.text = BuyEnergyCost.ToString();
        EnergyNumLabel.text = EnergyNum.ToString();
        // Disables only when the count exactly equals the cap, and nothing here enables the button
        // again.
        if (Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount == _MaxEnergyChargeTimes)
        {
            EnergyChargeBtn.GetComponent<UIButton>().isEnabled = false;
        }
    }

    #endregion
}
