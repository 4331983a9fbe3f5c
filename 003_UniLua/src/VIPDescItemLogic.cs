/*
 * Fills one VIP level card: the level label, crystal requirement, localized description, up to
 * three reward slots and a claim button. SetVIPLevel is the entry point. It reads activity
 * 170001000 plus the level, adds the award slots, sets the button state and then centers the award
 * row. A click disables the button, marks the activity ended locally, sends the extract request
 * and lowers the benefit counter.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

public class VIPDescItemLogic : MonoBehaviour {

    public UILabel VIPLevelLabelLeft;
    public UILabel VIPDescLabel;
    public GameObject AwardItemLayer;
    public GameObject GetRewardBtn;
    public UILabel NeeddedGem;
    public int VIPLevel;
    public UILabel NeedChargeLabel;
    public UILabel TitleLabel;
    public UILabel VIPGiftLabel;
    public UILabel GetGiftBtnLabel;

    /// <summary>
    /// Collects each award slot created; nothing here removes entries or clears them.
    /// </summary>
    private List<GameObject> mAwardItemList = new List<GameObject>();
    /// <summary>
    /// The row's first position is captured once, so later centering offsets from it instead of
    /// stacking.
    /// </summary>
    private bool hasSet = false;
    private Vector3 oriAwardItemPos;
    /// <summary>
    /// Activity id chosen by SetVIPLevel and read again by the claim click.
    /// </summary>
    private int m_iSelectActiveID = 0;

	void Start () {
        NeedChargeLabel.text = Localization.Localize("prefabs_29_01");
        TitleLabel.text = Localization.Localize("prefabs_29_02");
        VIPGiftLabel.text = Localization.Localize("prefabs_29_03");

        UIEventListener.Get(GetRewardBtn).onClick = getBtnClick;
	}

    public void SetVIPLevel(int level)
    {
        VIPLevel = level;
        VIPLevelLabelLeft.text = "VIP" + level.ToString();
        // Same key scheme as VIPControllerMG: level plus 320000000.
        int id = 320000000 + level;
        NeeddedGem.text = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(id).NeedCrystalNums.ToString();
        string descStr = "Vip_Instructions_Vip" + level.ToString();
        VIPDescLabel.text = Localization.instance.Get(descStr);

        // get awardItem
        int actID = 0;
        // Level 4 gives activity 170001004.
        actID = 170001000 + level;
        ActivityConfig dataConfig = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(actID);
        m_iSelectActiveID = dataConfig.ID;
        setAwardItem(dataConfig.Prize1, dataConfig.Quantity1);
        setAwardItem(dataConfig.Prize2, dataConfig.Quantity2);
        // The first two prizes are always added; the third only when its id is nonzero.
        int itemNum = 2;
        if (dataConfig.Prize3 != 0)
        {
            setAwardItem(dataConfig.Prize3, dataConfig.Quantity3);
            itemNum++;
        }
        setRewardBtn(dataConfig);
        refreshAward(itemNum);
    }

    private void refreshAward(int ItemNum)
    {
        if (!hasSet)
        {
            oriAwardItemPos = AwardItemLayer.transform.localPosition;
            hasSet = true;
        }
        if (ItemNum >= 3)
        {
            AwardItemLayer.transform.localPosition = oriAwardItemPos;
        }
        else
        {
            UIGrid tGrid = AwardItemLayer.GetComponent<UIGrid>();
            Vector3 descPos = oriAwardItemPos;
            // Shifts by half the width of the missing cells. cellWidth times the count is float
            // math: cellWidth 100 with 2 items gives +50, and with 1 item gives +100.
            descPos.x += tGrid.cellWidth * (3 - ItemNum)/2;
            AwardItemLayer.transform.localPosition = descPos;
        }

        // Reposition is deferred 0.02 s through Invoke, which finds the method by name, so the
        // string must keep matching refreshAwardGrid.
        Invoke("refreshAwardGrid", 0.02f);
    }

    private void refreshAwardGrid()
    {
        AwardItemLayer.GetComponent<UIGrid>().Reposition();
    }

    private void setAwardItem(int templateidx, int itemNum)
    {
        ItemConfig tItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(templateidx);
        GameObject tAwardItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Award/AwardItem");
        GameObject tItem = NGUITools.AddChild(AwardItemLayer, tAwardItem, true);
        mAwardItemList.Add(tItem);
        tItem.GetComponent<AwardItemSlot>().SetItemData(tItemConfig.ID, itemNum, true, Vector3.zero);
        // Slot names are hidden on this card.
        tItem.GetComponent<AwardItemSlot>().NameLaber.text = string.Empty;

    }

    private void setRewardBtn(ActivityConfig Ac)
    {
        // The button is enabled only when the VIP level is reached and the activity is not already
        // posted. A posted activity shows the After text, anything else the Before text.
        bool validateActive= ValidateActive(Ac);
        bool flag2 = BenefitActivityData.IsPostingActive(Ac);
        if (flag2)
        {
            validateActive = false;
	        UnityUtility.SetChildObjectValue(GetRewardBtn, "Label", Localization.instance.Get(Ac.After));
        }else{
            
	        UnityUtility.SetChildObjectValue(GetRewardBtn, "Label", Localization.instance.Get(Ac.Before));
        }

        UIButton tbtn =  GetRewardBtn.GetComponent<UIButton>();
        tbtn.isEnabled = validateActive;
        tbtn.UpdateColor(validateActive, true);
    }


    public static bool ValidateActive(ActivityConfig ac)
    {
        // Reached means the VIP level is at least Condition1.
        if (Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel < ac.Condition1)
        {
            return false;
        }
        return true;
    }

    #region EventCallBack
    void getBtnClick(GameObject obj)
    {
        ActivityConfig ac = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(m_iSelectActiveID);
        // The button and label change before any server reply.
        GetRewardBtn.GetComponent<UIButton>().isEnabled = false;
        UnityUtility.SetChildObjectValue(obj, "Label", Localization.instance.Get(ac.After));
        BenefitActivityData.s_Instance.AddEndActive(m_iSelectActiveID);
        Activity_Request request = new Activity_Request();
        request.actid = m_iSelectActiveID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Activity_Request>(Net.NetProtocol.CP_EXTRACT_ACTIVITY, request);

        // The counter is lowered only while positive. The benefit panel is found by its clone name
        // and updated only if present.
        if (BenefitActivityData.s_Instance.ActivitySubItemCount(ac.Type) > 0)
        {
            BenefitActivityData.s_Instance.SubActivitySubItemCount(ac.Type);
            // Updates the benefit activity panel's count when that panel is open.
            GameObject benefitPanel = GameObject.Find("BenefitActivityPanel(Clone)");
            if (benefitPanel != null)
            {
                benefitPanel.GetComponent<BenefitActivityLogic>().UpdateActivityItemCount(ac.Type);
            }
        }
    }
    #endregion
}
