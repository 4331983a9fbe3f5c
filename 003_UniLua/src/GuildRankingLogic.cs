/*
 * Shows the guild ranking list and the guild search results in a scroll list that reuses its rows.
 * Awake subscribes to the load and find notifications, fills the localized titles and asks GuildMG
 * for the first 10 guilds. Results arrive through setDataLoadRank or setDataFindGuild, which
 * replace m_GuildList and redraw the list. Dragging to the top asks for the next batch, starting
 * at the count already received. OnDestroy unsubscribes and clears the guild list held in
 * DataCenter.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildRankingLogic : MonoBehaviour
{
    public GameObject BackBtn;
    public GameObject DragPanel;
    public GameObject GuildSearchBtn;
    public GameObject GuildSearchTextInput;
    public GameObject TitleNode;
    public UILabel TitleLabel;
    public UILabel ShowLabel;
    private UILabel RankText;
    private UILabel GuildNameText;
    private UILabel ChairmanText;
    private UILabel LevelText;
    private UILabel ManCountText;

    // 标志着要加载 哪些 公会的数据. 开始索引, 加载个数
    int currentLoadGuildListIndex = 0;
    int currentLoadGuildListCount = 10;

    //列表
    UIDraggablePanelEx m_DraggablePanel;
    GameObject m_GuildItem;
    List<Cmd.Guild_Response> m_GuildList = new List<Cmd.Guild_Response>();

    void Awake()
    {
        // These subscriptions must stay paired with the RemoveListener calls in OnDestroy.
        Singleton<NotificationMG>.Ins.AddListener<List<Cmd.Guild_Response>>(AllEvent.Load_Guild_Success, setDataLoadRank);
        Singleton<NotificationMG>.Ins.AddListener<List<Cmd.Guild_Response>>(AllEvent.Find_Guild_Success, setDataFindGuild);

        RankText = TitleNode.transform.FindChild("RankText").GetComponent<UILabel>();
        GuildNameText = TitleNode.transform.FindChild("GuildNameText").GetComponent<UILabel>();
        ChairmanText = TitleNode.transform.FindChild("ChairmanText").GetComponent<UILabel>();
        LevelText = TitleNode.transform.FindChild("LevelText").GetComponent<UILabel>();
        ManCountText = TitleNode.transform.FindChild("ManCountText").GetComponent<UILabel>();

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(GuildSearchBtn).onClick = OnGuildSearchBtnClick;

        setText();

        m_DraggablePanel = DragPanel.GetComponent<UIDraggablePanelEx>();
        m_GuildItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildItemArea");

        //发送给服务器 加载的 起始index, 显示的 个数(defalut 10 is show 10 lines to client)
        Singleton<GuildMG>.Ins.LoadGuildListData(currentLoadGuildListIndex, currentLoadGuildListCount);
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<List<Cmd.Guild_Response>>(AllEvent.Load_Guild_Success, setDataLoadRank);
        Singleton<NotificationMG>.Ins.RemoveListener<List<Cmd.Guild_Response>>(AllEvent.Find_Guild_Success, setDataFindGuild);

        Singleton<DataCenter>.Ins.m_GuildData.clearTotalGuildListData();
    }

    private void setText()
    {
        TitleLabel.text = Localization.instance.Get("Guild_Create_102");
        RankText.text = Localization.instance.Get("Guild_Rank_102");
        GuildNameText.text = Localization.instance.Get("Guild_Rank_103");
        ChairmanText.text = Localization.instance.Get("Guild_Rank_104");
        LevelText.text = Localization.instance.Get("Guild_Rank_105");
        ManCountText.text = Localization.instance.Get("Guild_Rank_106");
        ShowLabel.text = Localization.instance.Get("Guild_Rank_110");
        GuildSearchTextInput.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Guild_Rank_109");
    }

    //加载一个列表个数   eg:   10, 加载10个列表， 上次加载10个，则currentIndex == 10
    void setDataLoadRank( List<Cmd.Guild_Response> response )
    {
        //防止Load同一个 Data
        if ( response.Count <= currentLoadGuildListIndex) {
            // Each response is treated as the whole list so far. After 10 guilds the index is 10,
            // and a later reply with 10 or fewer entries is dropped as already shown.
            return;
        }
        // The next paging request starts from this count.
        currentLoadGuildListIndex = response.Count; 
        m_GuildList = response;

        if ( m_GuildList.Count == 0 )
        {
            ShowLabel.gameObject.SetActive(true);
        }
        else
        {
            ShowLabel.gameObject.SetActive(false);
        }

        UnityUtility.ResetScrollListView(DragPanel, DragPanel);
        // Seven row objects are created once and reused. The panel calls ScrollItemDataChange to
        // fill them as they scroll, so the list can hold more guilds than rows.
        if (DragPanel.transform.childCount == 0)
        {
            for (int i = 0; i < 7; ++i)
            {
                GameObject gItem = NGUITools.AddChild(DragPanel, m_GuildItem);
                m_DraggablePanel.AddChildGameObject(gItem);
            }

            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        // Set again on every ranking load, because setDataFindGuild clears it.
        m_DraggablePanel.SetDragUpTopDelegate(ScrollDragUpTop);

        UpdateAllItems();
    }

    void setDataFindGuild(List<Cmd.Guild_Response> response)
    {
        m_GuildList = response;

        UnityUtility.ResetScrollListView

            (DragPanel, DragPanel);

        // Turns paging off for search results, so dragging to the top requests no ranking batch
        // until setDataLoadRank runs again.
        m_DraggablePanel.SetDragUpTopDelegate(null);

        UpdateAllItems();
    }

    private void UpdateAllItems()
    {
        if (m_DraggablePanel != null)
        {
            // The item count keeps the data indices passed to ScrollItemDataChange within
            // 0..Count-1.
            m_DraggablePanel.ItemMaxCount = m_GuildList.Count;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iInDataIndex)
    {
        GuildItemAreaLogic itemLogic = go.GetComponent<GuildItemAreaLogic>();

        itemLogic.setData(m_GuildList[iInDataIndex]);

    }

    void ScrollDragUpTop()
    {
        DebugEx.Info("ScrollDragUpTop");
        // Continues from currentLoadGuildListIndex with the same batch size of 10.
        Singleton<GuildMG>.Ins.LoadGuildListData(currentLoadGuildListIndex, currentLoadGuildListCount);
    }

    void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);

    }

    void OnGuildSearchBtnClick(GameObject obj)
    {
        // Reads the label under the input object, which is the same label setText fills with the
        // localized hint.
        string guildName = GuildSearchTextInput.GetComponentInChildren<UILabel>().text;
        Singleton<GuildMG>.Ins.SearchGuildListByName(guildName);
    }

    void OnLoseFocus()
    {
    }
}
