/*
 * Drives one row of the friend UI. SetData fills the name, level and head icon from a SimpleRole,
 * and hides the add-friend button when the role is already a friend or is the player's own role.
 * Start binds each button to a handler. Most handlers pass RoleInfor.uid to the friend controller
 * or open a modal panel; adding a friend passes RoleInfor itself. Deleting goes through a
 * confirmation alert, then DeleteFriend, whose success callback fires onFriendListUpdateDelegate
 * so the owning list can rebuild. The selection state set by the owner tints the background and
 * blocks the press highlight.
 */
using UnityEngine;
using System;
using Cmd;

public class FriendItemUILogic : MonoBehaviour
{
    /// <summary>
    /// Raised with this row's uid when the send-energy button is clicked; the owner assigns the
    /// handler.
    /// </summary>
    public delegate void SendEnergyDelegate(int friendUid);
    public SendEnergyDelegate onSendEnergyDelegate = null;

    /// <summary>
    /// Raised after DeleteFriend reports success through OnFriendDelSuccess.
    /// </summary>
    public delegate void FriendListUpdateDelegate();
    public FriendListUpdateDelegate onFriendListUpdateDelegate = null;

    public UISprite BackgroundSprit;
    public UITexture HeadTexture;
    public UISprite HeadQualitySprite;

    public UILabel Namelabel;
    public UILabel LastRoomLabel;
    public GameObject AddFriendBtn;
    public GameObject HeadBtn;
    public GameObject SendEnergyBtn;
    public UISprite AddFriendBtnBG;

    public SimpleRole RoleInfor;
    public RoleHeadIamgeAnimation HeadAnimation;
    public UIButton FriendDelBtn;
    public GameObject ChatBtn;
    public GameObject ChallangeBtn;
    public GameObject PraiseBtn;

    public UILabel SendEnergyBtnLabel;
    public UILabel ChallangeBtnLabel;
    private Vector3 _energyBtnOriPos;
    private bool _isSelected = false;
    private bool _canBeSelected = true;

    /// <summary>
    /// Every referenced button must be assigned in the inspector, because UIEventListener.Get is
    /// called on each one without a null check.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(AddFriendBtn).onClick = OnAddFriendBtnClicked;
        UIEventListener.Get(HeadBtn).onClick = OnHeadBtnClicked;
        UIEventListener.Get(SendEnergyBtn).onClick = OnSendEnergyBtnClicked;
        UIEventListener.Get(FriendDelBtn.gameObject).onClick = OnDelFriendBtnClicked;
        UIEventListener.Get(ChatBtn).onClick = OnChatBtnClicked;
        UIEventListener.Get(ChallangeBtn).onClick = OnChallangeBtnClicked;
        UIEventListener.Get(PraiseBtn).onClick = OnPraiseBtnClicked;

        _energyBtnOriPos = new Vector3(155f, 25f, 0f);
    }

    /// <summary>
    /// NGUI press callback on this row's collider. It swaps the background to the pressed sprite on
    /// press and back on release, but does nothing while the row is selected or selection is
    /// disabled, so the selected tint is not disturbed.
    /// </summary>
    void OnPress(bool isDown)
    {
        if (_isSelected)
        {
            return;
        }

        if (_canBeSelected == false)
        {
            return;
        }

        if (isDown)
        {
            this.BackgroundSprit.spriteName = "layer_35_1";
        }
        else
        {
            this.BackgroundSprit.spriteName = "layer_35";
        }
    }

    void OnAddFriendBtnClicked(GameObject obj)
    {
        // The row removes itself straight after the request and broadcasts a refresh so listeners
        // of the add list can rebuild without it.
        Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(RoleInfor, null);
        this.gameObject.SetActive(false);

        if (this.gameObject != null)
        {
            GameObject.DestroyImmediate(this.gameObject);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Refresh_Friend_Add_List);
        }
    }

    void OnHeadBtnClicked(GameObject obj)
    {
        GameObject teaminfor = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false, UIEffectType.None);
        teaminfor.GetComponent<TeamInforPanelLogic>().SetFriendUID(this.RoleInfor.uid, 0, TeamType.TEAM_FRIEND);
    }

    void OnDelFriendBtnClicked(GameObject obj)
    {
        // Only if the player confirms this alert does OnDelFriendComfirm run and ask the
        // controller to delete.
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000066, string.Empty, false, false), OnDelFriendComfirm, null);
    }

    void OnChatBtnClicked(GameObject obj)
    {
        // This is the only handler that checks RoleInfor; the others assume SetData has already
        // run.
        if (null == this.RoleInfor)
        {
            DebugEx.Warn("Friend item RoleInfor is NULL");
            return;
        }

        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, false, UIEffectType.None);
        // Opens the chat panel preset to this friend's uid and name.
        go.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, this.RoleInfor.uid, this.RoleInfor.rolename);
    }

    void OnChallangeBtnClicked(GameObject obj)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PrepareFriendChallange(this.RoleInfor.uid);
    }

    void OnPraiseBtnClicked(GameObject obj)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PraiseFriend(this.RoleInfor.uid);
    }

    void OnDelFriendComfirm()
    {
        Singleton<GlobalMG>.Ins.m_FriendController.DeleteFriend(this.RoleInfor.uid, OnFriendDelSuccess);
    }

    void OnFriendDelSuccess()
    {
        if (null != onFriendListUpdateDelegate)
        {
            onFriendListUpdateDelegate();
        }
    }

    void OnSendEnergyBtnClicked(GameObject go)
    {
        // Notifies the owner with the uid, then hides the add-friend button on this row; the
        // energy button itself is left as it is.
        if (null != onSendEnergyDelegate)
        {
            onSendEnergyDelegate(this.RoleInfor.uid);
        }

        SetFriendBtnActive(false);
    }

    public int GetFriendItemUid()
    {
        // Reads RoleInfor, so SetData or an assigned RoleInfor is needed first.
        return this.RoleInfor.uid;
    }

    public void SetData(SimpleRole roleInfor)
    {
        this.RoleInfor = roleInfor;
        Namelabel.text = roleInfor.rolename;
        LastRoomLabel.text = "Lv:" + Convert.ToString(roleInfor.level);

        

        // The button is only ever hidden here and never shown again, so a reused row keeps it
        // hidden unless SetFriendBtnActive(true) is called.
        if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.ContainsKey(roleInfor.uid) ||
                 Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id == roleInfor.uid)
        {
            AddFriendBtn.SetActive(false);
        }

        string strHead = string.Format("{0:D2}", 1);

        // A zero figureidx is replaced on the passed role with a fixed default. The head lookup
        // below uses avatar instead.
        if (roleInfor.figureidx == 0)
        {
            roleInfor.figureidx = 100100001;
        }

        int tempUID = roleInfor.avatar;

        MercenaryHeadConfig mHeadTemp = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(tempUID);
        // With no head config for the avatar the method stops here, leaving the previous head
        // texture and quality frame in place.
        if (null == mHeadTemp)
        {
            return;
        }
        TexTexture tempAllyTexturePtr = Singleton<TextureAtlasMG>.Ins.getTextureByName(mHeadTemp.ImageIcon, mHeadTemp.ImageAtlas);
        if (tempAllyTexturePtr != null && HeadTexture != null)
        {
            tempAllyTexturePtr.setUITexture(HeadTexture);
        }
        // The frame sprite name comes from the config quality; for example, Quality 3 gives
        // slot_3_1.
        HeadQualitySprite.spriteName = "slot_" + mHeadTemp.Quality.ToString() + "_1";
    }

    /// <summary>
    /// Show the FriendDelBtn
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowFriendDelBtn(bool isShow)
    {
        FriendDelBtn.gameObject.SetActive(isShow);
    }

    public void SetFriendBtnActive(bool isActive)
    { 
        this.AddFriendBtn.SetActive(isActive);
    }

    public void SetHeadBtnActive(bool isActive)
    { 
        // Only the collider is toggled, so the head stays visible but stops receiving clicks.
        this.HeadBtn.collider.enabled = isActive;
    }

    /// <summary>
    /// Allow this item to be selecte or not
    /// </summary>
    /// <param name="canSelected"></param>
    public void CanBeSelected(bool canSelected)
    {
        _canBeSelected = canSelected;
    }

    public void SetSelected(bool isSelected)
    {
        // A selected row gets a yellow tint and, through OnPress, ignores press highlighting until
        // it is deselected.
        this._isSelected = isSelected;

        if (this._isSelected)
        {
            this.BackgroundSprit.color = new Color(1f, 0.972549f , 0f);
        }
        else
        {
            this.BackgroundSprit.color = new Color(1, 1, 1);
        }
    }

    public void SetSendEnrgyBtnEnable(bool isEnable)
    {
        if (null == this.SendEnergyBtn)
        {
            return;
        }

        // The button is always made visible. isEnable only decides whether it can be clicked, so a
        // disabled button shows in its disabled state instead of disappearing.
        this.SendEnergyBtn.SetActive(true);
        this.SendEnergyBtn.GetComponent<UIButton>().isEnabled = isEnable;
    }

    public void SetChallangeBtnEnable(bool isEnable)
    {
        if (null == this.ChallangeBtn)
        {
            return;
        }

        this.ChallangeBtn.SetActive(true);
        this.ChallangeBtn.GetComponent<UIButton>().isEnabled = isEnable;
    }

    public void SetSendEnergyBtnActive(bool isActive)
    {
        if (null == this.SendEnergyBtn)
        {
            return;
        }

        // Unlike SetSendEnrgyBtnEnable, this hides or shows the button outright.
        this.SendEnergyBtn.SetActive(isActive);
    }

    public void setPraiseBtnState(bool enable)
    {
        PraiseBtn.GetComponent<UIButton>().isEnabled = enable;
    }
}
