/*
 * Confirm-button handler for a new-version notice: it fetches the download URL, hides the update
 * progress node and m_goNode, then starts the package download after a 0.15-second delay.
 */
using UnityEngine;
using System.Collections;

public class CheckVersionNoticePanelLogic : MonoBehaviour
{
    public GameObject ConfirmBtn;
	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(ConfirmBtn).onClick = OnConfirmBtnClick;
	}

    void OnConfirmBtnClick(GameObject obj)
    {
        string url = PlatformMG.Ins.GetNewVersionUrl();
        // An empty URL leaves the panel exactly as it is.
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        DynamicResourceMG.Ins.HideUpdatePanelProgressNode();
        m_goNode.SetActive(false);

        //开始后台下载
        StartCoroutine(DownLoadApk(url));
    }

    public GameObject m_goNode;
    public IEnumerator DownLoadApk(string url)
    {
        yield return new WaitForSeconds(0.15f);
        PlatformMG.Ins.DownloadNewVersionApk(url);
    }
}
