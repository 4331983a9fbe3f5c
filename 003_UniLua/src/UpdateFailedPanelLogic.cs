/*
 * Retry button: restarts DynamicResourceMG's CheckVersionNeedDownLoad coroutine by name, then
 * destroys this panel.
 */
using UnityEngine;

public class UpdateFailedPanelLogic : MonoBehaviour
{
    public GameObject confirmBtn;
	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(confirmBtn).onClick = OnConfirmBtnClick;
	}

    void OnConfirmBtnClick(GameObject obj)
    {
        DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
        Destroy(this.gameObject);
    }
}
