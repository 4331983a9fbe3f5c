/*
 * Popup of actions for one other player, set through SetFriendUID. Start wires the five buttons,
 * sets their localized labels and shows either the friend-only actions or the add-friend button,
 * resizing the background to match. Each action calls a FriendController method or opens a panel
 * for _friendUID, then destroys the popup; clicking the popup itself also destroys it.
 */
using UnityEngine;

public class ChatContactPanelLogic : MonoBehaviour
{
    public UIGrid GridLayer;
    public UISprite Bg;
    public UIButton AddFriendBtn;
    public UIButton SendMsgBtn;
    public UIButton ShowFriendTeamBtn;
    public UIButton PraiseBtn;
    public UIButton ChallangeBtn;
    public UILabel checkMsg;
    public UILabel addFriend;
    public UILabel sendMsg;
    public UILabel PraiseBtnLabel;
    public UILabel ChallangeBtnLabel;
    private int _friendUID;

    private ChatMsgListLogic _chatLogic;
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(AddFriendBtn.gameObject).onClick = OnAddFriendBtnClicked;
        UIEventListener.Get(SendMsgBtn.gameObject).onClick = OnSendMsgBtnClicked;
        UIEventListener.Get(ShowFriendTeamBtn.gameObject).onClick = OnShowFriendTeamBtnClicked;
        UIEventListener.Get(PraiseBtn.gameObject).onClick = OnPraiseFriendBtnClicked;
        UIEventListener.Get(ChallangeBtn.gameObject).onClick = OnChallangeFriendBtnClicked;

        setPanelLabel();
        setAllBtnState();

        
	}

    private void setPanelLabel()
    {
        checkMsg.text = Localization.instance.Get("prefabs_68_01");
        addFriend.text = Localization.instance.Get("prefabs_68_02");
        sendMsg.text = Localization.instance.Get("prefabs_68_03");
        PraiseBtnLabel.text = Localization.instance.Get("Friend_018");
        ChallangeBtnLabel.text = Localization.instance.Get("Friend_019");
    }
    /// <summary>
    /// Friends get four buttons and a background y scale of 200; others get three buttons and a
    /// scale of 150, with x and z kept. GridLayer.Reposition then lays out the buttons that are
    /// active.
    /// </summary>
    private void setAllBtnState()
    {
        Vector3 tempScale = Bg.transform.localScale;
        if (Singleton<DataCenter>.Ins.m_FriendData.isMyFriend(_friendUID))
        {    
            AddFriendBtn.gameObject.SetActive(false);
            SendMsgBtn.gameObject.SetActive(true);
            ShowFriendTeamBtn.gameObject.SetActive(true);
            PraiseBtn.gameObject.SetActive(true);
            ChallangeBtn.gameObject.SetActive(true);

            Bg.transform.localScale = new Vector3(tempScale.x, 200f, tempScale.z);
        }
        else
        {
            AddFriendBtn.gameObject.SetActive(true);
            SendMsgBtn.gameObject.SetActive(true);
            ShowFriendTeamBtn.gameObject.SetActive(true);
            PraiseBtn.gameObject.SetActive(false);
            ChallangeBtn.gameObject.SetActive(false);

            Bg.transform.localScale = new Vector3(tempScale.x, 150f, tempScale.z);
        }

        GridLayer.Reposition();
    }

	/// <summary>
	/// NGUI's click message on this object closes the popup.
	/// </summary>
	void OnClick ()
    {
        Destroy(gameObject);
	}

    private void OnShowFriendTeamBtnClicked(GameObject go)
    {
        // The team panel receives the uid before this popup is destroyed.
        GameObject dataPanelGO = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false, UIEffectType.None);
        dataPanelGO.GetComponent<TeamInforPanelLogic>().SetFriendUID(_friendUID, 0, Cmd.TeamType.REPETION);
        Destroy(gameObject);
    }

    private void OnSendMsgBtnClicked(GameObject go)
    {
        // With no chat list logic given, a new chat panel is opened on the private tag. Otherwise
        // the existing one switches to private chat. Both paths read ContactNameDict[_friendUID],
        // which throws if the uid has no name.
        if (_chatLogic == null)
        {
            GameObject chatPanelGO = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, true, UIEffectType.None);
            chatPanelGO.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, _friendUID, Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict[_friendUID]);
        }
        else
        {
            _chatLogic.SetDefaultTag(TalkLocalType.Talk_Local_None, _friendUID, Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict[_friendUID]);
        }

        Destroy(gameObject);
    }

    private void OnAddFriendBtnClicked(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(_friendUID, null);
        Destroy(gameObject);
    }

    private void OnPraiseFriendBtnClicked(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PraiseFriend(_friendUID);
        Destroy(gameObject);
    }

    private void OnChallangeFriendBtnClicked(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PrepareFriendChallange(_friendUID);
        Destroy(gameObject);
    }

    /// <summary>
    /// Must be called before Start, because setAllBtnState checks friendship for _friendUID there.
    /// A null chatLogic makes sending a message open a new chat panel.
    /// </summary>
    public void SetFriendUID(ChatMsgListLogic chatLogic,int uid)
    {
        _chatLogic = chatLogic;
        _friendUID = uid;
    }
   
}
