/*
 * Wi-Fi download prompt: confirm sets isConfirmWifiDownload on the linked DynamicResourceMG, and
 * cancel calls its OnUpdateFailed; either way the panel destroys itself.
 */
using UnityEngine;

public class UpdateWifiNotificationPanelLogic : MonoBehaviour
{
    public GameObject ConfirmBtn;
    public GameObject CancelBtn;
    /// <summary>
    /// Must be assigned before any click, since both handlers dereference it.
    /// </summary>
    public DynamicResourceMG UpdateLogic;
	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(ConfirmBtn).onClick = OnConfirmBtnClick;
        UIEventListener.Get(CancelBtn).onClick = OnCancelBtnClick;
	}

    void OnConfirmBtnClick(GameObject go)
    {
        UpdateLogic.isConfirmWifiDownload = true;
        Destroy(this.gameObject);
    }

    void OnCancelBtnClick(GameObject go)
    {
        UpdateLogic.OnUpdateFailed();
        Destroy(this.gameObject);
    }
}
