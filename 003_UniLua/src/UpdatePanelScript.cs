/*
 * Drives the resource-update screen: a progress slider, a percent label, an animation that rides
 * the fill edge, and instruction text. The text comes from a '#'-separated resource loaded
 * locally. Callers set progress through UpdatePercent and pick a text segment with showInstruct.
 * Updateversion and UpdateProcess build on the segment held in current, so showInstruct must run
 * first. The Show methods add notice, failure and wifi popups under the NGUI root, at most one of
 * each.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpdatePanelScript : MonoBehaviour {

    public GameObject animRoot;
    public GameObject ProgressNode;
    public UISlider sliderUpdate;
    public UILabel labelPercent;
    public UILabel labelInstruct;

    private DBAnimator anim;

    private string updateNotice;
    private GameObject UpdateNoticePanel;
    private GameObject UpdateFailedPanel;
    private GameObject WifiNotificationPanel;
    public UILabel BundleVersionLabel;

    void Awake()
    {
        //加载更新过程中的文字----提示文本资源在客户端，杜绝下载bundle后的玩家会出现中文乱码情况
        updateNotice = Resources.Load("UpdateNotice").ToString();

        BundleVersionLabel.text = VersionNsLogic.GetVersionText();
    }

    IEnumerator Start () {
        return null;
    }
	
	// Update is called once per frame
	void LateUpdate () {
        // Runs in LateUpdate, so it reads the slider after this frame's changes. The anchor is the
        // foreground's x plus its x scale times the value: x -100, scale 200 and value 0.25 give
        // -50.
        float value = sliderUpdate.sliderValue;

        Transform t = sliderUpdate.foreground;
        float offsetPos = t.transform.localPosition.x;
        float width = t.transform.localScale.x * value;
        float anchorX = offsetPos + width;

        Vector3 pos = animRoot.transform.localPosition;
        pos.x = anchorX;
        animRoot.transform.localPosition = pos;

        
        // Truncates, so 0.999 shows 99%.
        int percent = (int)(value*100);
        labelPercent.text = percent.ToString() + "%";
    }
    string current;
    public void showInstruct(int step)
    {
        // Steps 0 to 5 pick that segment, and the resource must hold at least as many segments as
        // the step needs. Any other step leaves current unchanged.
        string[] lines = updateNotice.Split('#');
        switch (step)
        {
            case 0:
                current = lines[0];
                break;
            case 1:
                current = lines[1];
                break;
            case 2:
                current = lines[2];
                break;
            case 3:
                current = lines[3];
                break;
            case 4:
                current = lines[4];
                break;
            case 5:
                current = lines[5];
                break;
        }
        labelInstruct.text = current;
    }

    public void ShowNoticePrefab()//显示更新前的公告
    {
        GameObject root = GameObject.Find("UI Root (2D)").gameObject;
        GameObject prefab = Resources.Load("ReservedResource/Prefab/Update/CheckVersionNoticePanel") as GameObject;

        // Keeps a single notice popup; the reference stays set until that object is destroyed.
        if (UpdateNoticePanel != null)
        {
            return;
        }
        UpdateNoticePanel = NGUITools.AddChild(root, prefab, true);
        // The notice uses z -20, while the failure and wifi popups use -10.
        UpdateNoticePanel.transform.localPosition = new Vector3(UpdateNoticePanel.transform.localPosition.x, UpdateNoticePanel.transform.localPosition.y, -20);
    }

    public void ShowUpdateFailedPrefab()//下载失败面板
    {
        GameObject root = GameObject.Find("UI Root (2D)").gameObject;
        GameObject prefab = Resources.Load("ReservedResource/Prefab/Update/UpdateFailedPanel") as GameObject;

        if (UpdateFailedPanel != null)
        {
            return;
        }
        UpdateFailedPanel = NGUITools.AddChild(root, prefab, true);
        UpdateFailedPanel.transform.localPosition = new Vector3(UpdateFailedPanel.transform.localPosition.x, UpdateFailedPanel.transform.localPosition.y, -10);
    }
    public void ShowWifiNotificationPrefab(DynamicResourceMG updateLogic)//Wifi提示面板
    {
        GameObject root = GameObject.Find("UI Root (2D)").gameObject;
        GameObject prefab = Resources.Load("ReservedResource/Prefab/Update/WifiNotificationPanel") as GameObject;

        if (WifiNotificationPanel != null)
        {
            return;
        }
        WifiNotificationPanel = NGUITools.AddChild(root, prefab, true);
        WifiNotificationPanel.transform.localPosition = new Vector3(WifiNotificationPanel.transform.localPosition.x, WifiNotificationPanel.transform.localPosition.y, -10);

        // Hands the caller's DynamicResourceMG to the wifi popup's logic component.
        WifiNotificationPanel.GetComponent<UpdateWifiNotificationPanelLogic>().UpdateLogic = updateLogic;
    }
    /************************************************************************/
    /* 隐藏进度条大容器
    /************************************************************************/
    public void HideProgressNode()
    {
        if (ProgressNode == null)
        {
            return;
        }
        // A missing ProgressNode is tolerated.
        ProgressNode.SetActive(false);
    }

    public void AddOneFileToDownload(int length)
    {
    }

    public void UpdateProcess(int text)
    {
        // Integer division in KB: 2500 shows "2K", and anything under 1000 shows "0K".
        labelInstruct.text = current + (text/1000).ToString() + "K";
    }

    public void Updateversion(string version)
    {
        // Treats the current segment as a format string with {0}. It formats in place, so a second
        // call works on already-formatted text.
        current = string.Format(current, version);
    }

    public int maxType = 5;

    public void UpdatePercent(float per, int type)
    {       
        // Each phase fills an equal share: per 0.5 of phase type 2 out of 5 gives 0.1 + 0.4 = 0.5.
        sliderUpdate.sliderValue = (per / maxType + (type * 1f / maxType)) * 1f;
    }

    public void UpdatePercent(float per, int type,int maxtype)
    {
        // Stores maxtype, so later calls to the two-argument overload use it too.
        maxType = maxtype;
        sliderUpdate.sliderValue = (per / maxType + (type * 1f / maxType)) * 1f;
    }

}
