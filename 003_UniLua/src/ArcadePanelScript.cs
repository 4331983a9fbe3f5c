/*
 * Root of the arcade panel. It sets the title and closes itself with the back button. Each
 * ArcadePanel_Display_Entrance broadcast refreshes the left and right nodes.
 */
using UnityEngine;
using ProtoBuf;

using Cmd;

public class ArcadePanelScript : MonoBehaviour
{
    public UILabel TitleLabel;
    public GameObject BtnBack;

    public ArcadePanelLeftNodeLogic LeftNodeLogic;
    public ArcadePanelRightNodeLogic RightNodeLogic;

	void Awake ()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.ArcadePanel_Display_Entrance, RefreshUI);
        

        UIEventListener.Get(BtnBack).onClick = OnBtnBackClick;

        TitleLabel.text = Localization.Localize("prefabs_06_05");
	}

    void OnDestroy()
    {
        // Pairs with the AddListener in Awake so the subscription does not outlive the panel.
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.ArcadePanel_Display_Entrance, RefreshUI);
    }

    private void OnBtnBackClick(GameObject go)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
    }

    public void RefreshUI()
    {
        LeftNodeLogic.RefreshUI();
        RightNodeLogic.RefreshUI();
    }
}
