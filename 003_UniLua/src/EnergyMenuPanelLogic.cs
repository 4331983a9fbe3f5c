/*
 * Fills a fixed set of shortcut cells named Quest1, Quest2 and so on under ScrollList. Each cell
 * gets one jump id from a slash-separated setting value. Cells whose feature is above the player's
 * corps level are locked. Start wires the close button, fills the cells, then sets the localized
 * labels.
 */
using UnityEngine;

public class EnergyMenuPanelLogic : MonoBehaviour {

    public GameObject CloseBtn;
    public GameObject ScrollList;
    public UILabel m_tipsText;
    public UILabel m_tipsTitle;
    public UILabel m_ButtonText;
    public UILabel m_ButtonText2;
    public UILabel m_ButtonText3;
    public UILabel m_stealText;
    public UILabel m_giftText;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
        UpdateScroll();
        setPanelLabel();
	}

    void setPanelLabel()
    {
        m_tipsText.text = Localization.instance.Get("prefabs_27_01");
        m_tipsTitle.text = Localization.instance.Get("prefabs_27_02");
        m_ButtonText.text = Localization.instance.Get("prefabs_27_03");
        m_ButtonText2.text = Localization.instance.Get("prefabs_27_03");
        m_ButtonText3.text = Localization.instance.Get("prefabs_27_03");
        m_stealText.text = Localization.instance.Get("prefabs_27_07");
        m_giftText.text = Localization.instance.Get("prefabs_27_05");
    }

    #region interactive with UI elements

    /// <summary>
    /// Destroys the panel directly rather than going through UiFactory.
    /// </summary>
    void OnCloseBtnClicked(GameObject obj)
    {
        GameObject.Destroy(transform.gameObject);
    }

    #endregion

    #region helper functions

    /// <summary>
    /// Cell names are numbered from 1 in setting order: a value of "11/12" gives Quest1 id 11 and
    /// Quest2 id 12.
    /// </summary>
    void UpdateScroll()
    {
        string[] data = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("EnetgyMenu").Value.Split('/');
        int i = 0;
        foreach (string aJumpID in data)
        {
            i++;
            UpdateScrollCell(aJumpID, "Quest" + i);
        }
    }

    private void UpdateScrollCell(string aJumpID, string name)
    {
        ItemJumpConfig tItemJumpConfig = Singleton<ConfigMG>.Ins.m_ItemJumpTable.GetConfigByKey(TypeFunc.GetIntFromString(aJumpID));
        EnergyTabelCellLogic EnergyTabelCell  = ScrollList.transform.Find(name).gameObject.GetComponent<EnergyTabelCellLogic>();
        
        // Rows without the cell component are skipped.
        if(EnergyTabelCell == null)
        {
            return;
        }
        // Locked rows get id -1 and no menu; the cell treats the null menu as its locked state.
        if (tItemJumpConfig.UnlockLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel)
        {
            EnergyTabelCell.setItemJumpID(-1, null);
        }
        else
        {
            // Passing this panel lets the cell close it before jumping.
            EnergyTabelCell.setItemJumpID(tItemJumpConfig.JumpInterfaceID, this);
        }
    }
    #endregion
}
