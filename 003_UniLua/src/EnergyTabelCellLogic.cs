/*
 * One row of the energy menu. It keeps a jump config id and its owning menu, both set by
 * setItemJumpID. A click closes the menu and jumps through PanelJumpMG using that id.
 */
using UnityEngine;

public class EnergyTabelCellLogic : MonoBehaviour {

    public UIButton GotoBtn;

    [HideInInspector]

    public EnergyMenuPanelLogic m_EnergyMenu;

    private int m_ItemJumpID;

    void Awake()
    {
    
    }
	void Start () {
        UIEventListener.Get(GotoBtn.gameObject).onClick = OnGotoBtnClicked;
	}

    void OnDestroy()
    {
    }

    #region interactive with UI elements

    void OnGotoBtnClicked(GameObject obj)
    {
        // The menu is destroyed before the jump starts.
        GameObject.Destroy(m_EnergyMenu.transform.gameObject);
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(m_ItemJumpID);
     }
    #endregion


    public void setItemJumpID(int aItemJumpID, EnergyMenuPanelLogic aEnergyMenu)
    {
        m_ItemJumpID = aItemJumpID;
        m_EnergyMenu = aEnergyMenu;
        // A null menu marks a locked row: the label is replaced and the button disabled, so the
        // click handler never runs with a null menu.
        if (m_EnergyMenu == null)
        {
            GotoBtn.transform.Find("Label").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_28_01");
            GotoBtn.isEnabled = false;
            return;
        }
    }
}
