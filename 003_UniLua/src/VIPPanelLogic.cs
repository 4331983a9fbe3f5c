/*
 * Main VIP screen: it shows the current level, progress toward the next level, gold and tokens,
 * and one card for a selected level from 1 to 10 that the arrows cycle through. Start subscribes,
 * fills the header through SetData, and picks the first level with a claimable reward, otherwise
 * level 1. Every card change goes through SendGetVIPDataRequest, which either uses cached VIP data
 * or requests it. OnRecieveVIPData then replaces the card, so any VIP data broadcast also rebuilds
 * it.
 */
using UnityEngine;
using Cmd;

public class VIPPanelLogic : MonoBehaviour {

    public UIGrid VIPUIGrid;
    public GameObject  BackBtn;
    public GameObject  ChargeBtn;
    public GameObject LeftArrow;
    public GameObject RightArrow;
    public UILabel CurrentVIPLevelLabelR;
    public UILabel GoldLabel;
    public UILabel GemLabel;
    public UILabel ChargeProgressSlilerLabel;
    public UILabel VIPLabel;
    public UISlider ChargeProgressSlider;

    private GameObject m_descPanel;
    /// <summary>
    /// Level shown on the card, kept within 1 to 10 by the arrow handlers.
    /// </summary>
    private int currentSelectVipLevel = 1;

	void Start () {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        UIEventListener.Get(ChargeBtn).onClick = OnChargeBtnClicked;
        UIEventListener.Get(LeftArrow).onClick = OnLeftArrowClicked;
        UIEventListener.Get(RightArrow).onClick = OnRightArrowClicked;

        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gold_Update, UpdateGold);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Token_Update, UpdateToken);
        Singleton<NotificationMG>.Ins.AddListener<VIPData>(AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);

        SetData();

        bool haveAwardCanGet = false;
        // Picks the first claimable level: if 1 and 2 are claimed and 3 is reached but unclaimed,
        // the card opens on 3.
        for (int i = 1; i <= 10; ++i)
        {
            int actID = 0;
            actID = 170001000 + i;
            ActivityConfig dataConfig = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(actID);
            if (haventReward(dataConfig))
            {
                currentSelectVipLevel = i;
                SendGetVIPDataRequest();
                haveAwardCanGet = true;
                break;
            }
        }
        // Both paths send the same request; only the selected level differs.
        if (haveAwardCanGet == false)
        {
            SendGetVIPDataRequest();
        }
	}

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Gold_Update, UpdateGold);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Token_Update, UpdateToken);
        Singleton<NotificationMG>.Ins.RemoveListener<VIPData>(AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);
    }

    public static bool haventReward(ActivityConfig Ac)
    {
        bool flag = VIPDescItemLogic.ValidateActive(Ac);
        bool flag2 = BenefitActivityData.IsPostingActive(Ac);
        // Claimable means the level is reached and the activity is not posted yet.
        if (!flag || flag2)
        {
            return false;
        }
        return true;
    }

    void SetData()
    {
        ChargeBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_14_01");

        VIPLabel.text = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;

        int nextVip = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel + 1;
        // At VIP 10 the slider is full and the remaining amount is 0, and the text pairs the
        // current level with VIP10.
        if (nextVip > 10) {
            nextVip = 10;
            ChargeProgressSlider.sliderValue = 1;
            ChargeProgressSlilerLabel.text = string.Empty;
            string curvip = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel.ToString();
            // NGUI color markup that wraps the level name.
            curvip = "[ffb108]" + curvip + "[-]";
            string nextvip = "VIP" + nextVip.ToString();
            nextvip = "[ffb108]" + nextvip + "[-]";
            CurrentVIPLevelLabelR.text = string.Format(Localization.instance.Get("Recharge_desc"), curvip, "0", nextvip);
        } else {
            // Progress is experience over the next level's crystal need: 300 of 500 shows
            // "300/500", a slider at 0.6 and 200 remaining. The float factor avoids integer
            // division.
            int levelData = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CrystalNeedded);
            int playerexpdata = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CurrentVIPExp);
            ChargeProgressSlilerLabel.text = playerexpdata.ToString() + "/" + levelData.ToString();
            ChargeProgressSlider.sliderValue = playerexpdata * (1.0f / levelData);

            string curvip = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel.ToString();
            curvip = "[ffb108]" + curvip + "[-]";
            string nextvip = "VIP" + nextVip.ToString();
            nextvip = "[ffb108]" + nextvip + "[-]";
            CurrentVIPLevelLabelR.text = string.Format(Localization.instance.Get("Recharge_desc"), curvip, (levelData - playerexpdata).ToString(), nextvip);
        }
        

        // Also refreshed later through the Gold_Update and Token_Update notifications.
        UpdateGold();
        UpdateToken();
    }

    #region interactive with server

    void SendGetVIPDataRequest()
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

    void OnRecieveVIPData(VIPData data)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.VipData = data;

        // The previous card is destroyed before a new one is made; Destroy is deferred to the end
        // of the frame.
        Destroy(m_descPanel);

        GameObject tDescItem = (GameObject)GameObject.Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Charge/VIPDescItem"));
        m_descPanel = tDescItem;
        // Assigning parent keeps the world transform, so scale and position are reset to local
        // defaults afterward.
        tDescItem.transform.parent = VIPUIGrid.transform;
        tDescItem.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
        tDescItem.transform.localPosition= new Vector3(0,0,0);
        VIPDescItemLogic logic = tDescItem.GetComponent<VIPDescItemLogic>();
        logic.SetVIPLevel(currentSelectVipLevel);
    }


    #endregion

    #region interactive with UI elements

    void OnChargeBtnClicked(GameObject go)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChargePanel, true, UIEffectType.SwitchIn);
    }

    void OnBackBtnClicked(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    void OnLeftArrowClicked(GameObject go)
    {
        // Wraps around: left from 1 goes to 10, and right from 10 goes to 1.
        if (currentSelectVipLevel > 1) {
            currentSelectVipLevel--;
        } else {
            currentSelectVipLevel = 10;
        }
        // With cached data the card is rebuilt at once.
        SendGetVIPDataRequest();
    }

    void OnRightArrowClicked(GameObject go)
    {
        if (currentSelectVipLevel < 10) {
            currentSelectVipLevel++;
        } else {
            currentSelectVipLevel = 1;
        }
        SendGetVIPDataRequest();
    }

    #endregion

    #region event call back

    void UpdateGold()
    {
        // A missing label is skipped.
        if (GoldLabel != null)
        {
            GoldLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
        }
    }

    void UpdateToken()
    {
        if (GemLabel != null)
        {
            GemLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();
        }
    }

    #endregion
}
