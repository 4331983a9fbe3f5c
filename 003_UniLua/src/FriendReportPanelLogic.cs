/*
 * Shows the friend activity log in the battle-report layout this class inherits. Awake listens for
 * the log-loaded event and then asks the friend controller for the log. refreshReportData stores
 * the list; if the list is null it shows Notice, otherwise it builds the scroll view. The scroll
 * view reuses six item instances from a template, and the draggable panel calls
 * ScrollItemDataChange with a data index to fill each visible row. OnDestroy removes the listener.
 */
using UnityEngine;
using Cmd;
using System.Security.Cryptography.X509Certificates;
//----------------------------------------------
// 好友通知 界面
//----------------------------------------------
public class FriendReportPanelLogic : BattleReportPanelLogic
{
    private FriendLog_List m_reportList;

    private void Awake()
    {
        // The listener is added before LoadFriendLog is requested, so the reply event already has
        // a handler.
        Singleton<NotificationMG>.Ins.AddListener<FriendLog_List>(AllEvent.Friend_Load_Log_Success, refreshReportData);
        Singleton<GlobalMG>.Ins.m_FriendController.LoadFriendLog();
    }

	void Start ()
    {

        FightRecordLabel.text = Localization.Localize("prefabs_31_01");
        NoFightRecordLabel.text = Localization.Localize("prefabs_31_02");

        UIEventListener.Get(BackBtn).onClick = OnBackBtnCLick;
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<FriendLog_List>(AllEvent.Friend_Load_Log_Success, refreshReportData);
    }

    /// <summary>
    /// Six pooled rows serve a list of any length, and the draggable panel reassigns them as the
    /// view scrolls.
    /// </summary>
    protected virtual void InitScorllView()
    {
        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();

        // 加载Item模版
        m_ReportItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Coliseum/BattleReportItem");
        for (int i = 0; i < 6; i++)
        {
            GameObject itemPrefab = NGUITools.AddChild(ReportNode, m_ReportItemPrefab);
            m_DraggablePanel.AddChildGameObject(itemPrefab);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        UpdateAllItems();
    }

    protected virtual void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // The data index goes straight into log_list and the object index is not used. This relies
        // on ItemMaxCount matching the list count.
        int reportIndex = iDataIndex;
        FriendLog data = m_reportList.log_list[reportIndex];
        
        //显示战报信息
        string time = UnityUtility.GetSerTimeToLocalTimeStringNotSeconds(data.time);

        UILabel localReportTime = go.GetComponent<BattleReportItemLogic>().TimeLabel;
        localReportTime.text = time;


        go.GetComponent<BattleReportItemLogic>().DescLabel.text = GetReportText(data);
        
    }

    protected virtual void UpdateAllItems()
    {
        GameObject reportItem = null;

        m_DraggablePanel.gameObject.SetActive(true);
        UnityUtility.ResetScrollListView(ReportNode, reportItem);

        if (m_DraggablePanel != null)
        {
            // With 14 log entries, for example, ItemMaxCount becomes 14, and those 14 entries are
            // shown through the six reused rows.
            m_DraggablePanel.ItemMaxCount = m_reportList.log_list.Count;
            m_DraggablePanel.UpdateAllItems();
            m_DraggablePanel.ResetPosition();
        }
    }

	private void OnBackBtnCLick(GameObject go)
	{   
		// The panel is destroyed directly rather than through UiFactory. OnDestroy still runs and
		// removes the listener.
		DestroyObject(gameObject);
	}

    public void setReportData(FriendLog_List _reportList)
    {
        m_reportList = _reportList;
    }

    private void refreshReportData(FriendLog_List _reportList)
    {
        setReportData(_reportList);
        // A null list leaves the scroll view unbuilt and shows the empty-state Notice object
        // instead.
        if (m_reportList != null)
        {
            InitScorllView();
        }
        else
        {
            Notice.SetActive(true);
        }
    }


    private string GetReportText(FriendLog data)
    {
        string localTxt = string.Empty;
        // The text depends on the type and on whether the local player sent the entry: the sender
        // sees the receiver's name, and the receiver sees the sender's. Type 2 also branches on
        // val 0 or 1. Any other type or val returns an empty string.
        switch(data.type)
        {
            case 1:// 私聊好友
                if (data.from == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
                {
                    localTxt = string.Format(Localization.instance.Get("Friend_008"), data.to_name);
                }
                else
                {
                    localTxt = string.Format(Localization.instance.Get("Friend_009"), data.from_name);
                }
                break;
            case 3:// 开始挑战
                if (data.from == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
                {
                    localTxt = string.Format(Localization.instance.Get("Friend_015"), data.to_name);
                }
                else
                {
                    localTxt = string.Format(Localization.instance.Get("Friend_010"), data.from_name);
                }
                break;
            case 2:// 点赞挑战
                if (data.from == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
                {
                    if (data.val == 0)
                    {
                        localTxt = string.Format(Localization.instance.Get("Friend_017"), data.to_name);
                    }
                    else if (data.val == 1)
                    {
                        localTxt = string.Format(Localization.instance.Get("Friend_016"), data.to_name);
                    }
                }
                else
                {
                    if (data.val == 0)
                    {
                        localTxt = string.Format(Localization.instance.Get("Friend_012"), data.from_name);
                    }
                    else if (data.val == 1)
                    {
                        localTxt = string.Format(Localization.instance.Get("Friend_011"), data.from_name);
                    }
                }
                break;
            default:
                break;
        }
        return localTxt;
    }
}
