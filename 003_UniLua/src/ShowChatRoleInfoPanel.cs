/*
 * Runs a floating panel of actions for a role picked from chat. Either SetData overload stores the
 * role's uid and a ChatMsgItem, and fills in the name, level, guild line, VIP badge and head icon.
 * It then lays out the friend buttons by whether the role is already a friend, and the guild
 * buttons by the player's and the role's guild posts. Start wires each button to a handler that
 * passes m_iRoleUid to the friend controller, the chat panel, the team info panel or GuildMG, so
 * SetData must run before any button is used. Most handlers, and a click on the panel itself,
 * destroy the panel.
 */
using Cmd;
using UnityEngine;

public class ShowChatRoleInfoPanel : MonoBehaviour
{
    [SerializeField]
    public UISprite m_panelBg;

    //玩家头像背景
    [SerializeField]
    public UISprite m_sptHeadTextureBg;
    //玩家头像
    [SerializeField]
    public UITexture m_texHeadTexture;
    //公会名
    [SerializeField]
    public UILabel m_lblGuildName;
    //VIP等级
    [SerializeField]
    public UILabel m_lblVipLevel;
    //VIP图标
    [SerializeField]
    public UISprite m_sptVipIcon;
    //玩家名
    [SerializeField]
    public UILabel m_lblName;
    //雇佣兵等级
    [SerializeField]
    public UILabel m_lblMercenaryLevelLabel;
    //添加好友按钮
    [SerializeField]
    public GameObject m_goAddFriendBtn;
    //发送聊天按钮
    [SerializeField]
    public GameObject m_goSendChatBtn;
    //查看角色信息按钮
    [SerializeField]
    public GameObject m_goCheckRoleInfoBtn;
    //挑战好友按钮
    [SerializeField]
    public GameObject m_goChallengeFriendBtn;
    //赠送礼物给好友按钮
    [SerializeField]
    public GameObject m_goSendFriendGiftBtn;
    //公会操作组合
    [SerializeField]
    public GameObject m_GuildOperationGrid;
    //公会成员升职按钮
    [SerializeField]
    public GameObject m_goMemberPromoteBtn;
    //公会成员降职按钮
    [SerializeField]
    public GameObject m_goMemberDemotionBtn;
    //合约转让按钮
    [SerializeField]
    public GameObject m_goTransferCharmBtn;
    //踢出公会按钮
    [SerializeField]
    public GameObject m_goDismissGuildBtn;


    //角色ID
    private int m_iRoleUid;

    //点击聊天框，获得的角色信息
    private ChatMsgItem m_kChatMsgItemData;

    //初始化,获得基础信息
    private void Awake()
    {
        // The transfer button starts hidden, and nothing else in this class shows it.
        m_goTransferCharmBtn.SetActive(false);
    }

    //初始化按钮事件函数
    private void Start()
    {
        UIEventListener.Get(m_goAddFriendBtn).onClick = OnClickAddFriendBtn;
        UIEventListener.Get(m_goSendChatBtn).onClick = OnClickSendChatBtn;
        UIEventListener.Get(m_goCheckRoleInfoBtn).onClick = OnClickCheckRoleInfoBtn;
        UIEventListener.Get(m_goChallengeFriendBtn).onClick = OnClickChallengeFriendBtn;
        UIEventListener.Get(m_goSendFriendGiftBtn).onClick = OnClickSendFriendGiftBtn;

        UIEventListener.Get(m_goMemberPromoteBtn).onClick = OnClickMemberPromoteBtn;
        UIEventListener.Get(m_goMemberDemotionBtn).onClick = OnClickMemberDemoteBtn;
        UIEventListener.Get(m_goTransferCharmBtn).onClick = OnClickTransferCharmBtn;
        UIEventListener.Get(m_goDismissGuildBtn).onClick = OnClickDismissMemberBtn;
    }

    //设置基础信息
    public void SetData(ChatMsgItem kChatMsgItemData)
    {
        // m_iRoleUid is set before the layout helpers run because both query friend and guild data
        // with it. m_kChatMsgItemData is only stored at the end, and none of those helpers read
        // it.
        m_iRoleUid = kChatMsgItemData.RoleUID;
        m_lblName.text = kChatMsgItemData.RoleName;
        m_lblMercenaryLevelLabel.text = kChatMsgItemData.RoleLevel.ToString();
        string strGuildInfo = Localization.instance.Get("Chat_002");
        // A positive GuildIdx counts as membership, and Chat_002 is used as a format string with
        // the guild name. Zero or a negative value shows Chat_001 instead.
        if (kChatMsgItemData.GuildIdx > 0)
        {
            m_lblGuildName.text = string.Format(strGuildInfo, kChatMsgItemData.GuildName);
        }
        else
        {
            m_lblGuildName.text = Localization.instance.Get("Chat_001");
        }
        
        SetVipInfo(kChatMsgItemData.RoleVipLevel);
        SetRoleHeadIconInfo(kChatMsgItemData.RoleHeadIconID);

        SetControllerBtnInfo();
        SetGuildOperationState();

        m_kChatMsgItemData = kChatMsgItemData;
    }

    //设置基础信息
    public void SetData(int iRoleUID, string strRoleName, int iRoleLevel, int iGuildIdx, string strGuildName, int iRoleVipLevel, int iRoleHeadIconID)
    {
        //填充网络数据表
        m_kChatMsgItemData = new ChatMsgItem();
        // Builds a ChatMsgItem from the loose fields so the handlers can read RoleName from it, as
        // they do with the other overload.
        m_kChatMsgItemData.RoleUID = iRoleUID;
        m_kChatMsgItemData.RoleName = strRoleName;
        m_kChatMsgItemData.RoleLevel = iRoleLevel;
        m_kChatMsgItemData.GuildIdx = iGuildIdx;
        m_kChatMsgItemData.GuildName = strGuildName;
        m_kChatMsgItemData.RoleVipLevel = iRoleVipLevel;
        m_kChatMsgItemData.RoleHeadIconID = iRoleHeadIconID;


        m_iRoleUid = m_kChatMsgItemData.RoleUID;
        m_lblName.text = m_kChatMsgItemData.RoleName;
        m_lblMercenaryLevelLabel.text = m_kChatMsgItemData.RoleLevel.ToString();
        string strGuildInfo = Localization.instance.Get("Chat_002");
        if (m_kChatMsgItemData.GuildIdx > 0)
        {
            m_lblGuildName.text = string.Format(strGuildInfo, m_kChatMsgItemData.GuildName);
        }
        else
        {
            m_lblGuildName.text = Localization.instance.Get("Chat_001");
        }
        

        SetVipInfo(m_kChatMsgItemData.RoleVipLevel);
        SetRoleHeadIconInfo(m_kChatMsgItemData.RoleHeadIconID);

        // The two layout helpers are called in the reverse order of the other overload. They set
        // different objects, so the order does not change the result.
        SetGuildOperationState();
        SetControllerBtnInfo();
    }

    //设置按钮状态
    private void SetControllerBtnInfo()
    {
        // Chat and role info are always shown. Friends get four buttons (chat, info, challenge,
        // gift) and non-friends get three (info, chat, add friend). Each button is placed at a
        // fixed local position so the row stays evenly spaced for that count.
        m_goSendChatBtn.SetActive(true);
        m_goCheckRoleInfoBtn.SetActive(true);

        if (Singleton<DataCenter>.Ins.m_FriendData.isMyFriend(m_iRoleUid))
        {
            m_goAddFriendBtn.SetActive(false);
            m_goChallengeFriendBtn.SetActive(true);
            m_goSendFriendGiftBtn.SetActive(true);
            m_goSendChatBtn.transform.localPosition = new Vector3(-131.5625f, -46.5625f, 0);
            m_goCheckRoleInfoBtn.transform.localPosition = new Vector3(-43.4375f, -46.5625f, 0);
            m_goChallengeFriendBtn.transform.localPosition = new Vector3(49.375f, -46.5625f, 0);
            m_goSendFriendGiftBtn.transform.localPosition = new Vector3(144.8438f, -46.5625f, 0);
        }
        else
        {
            m_goAddFriendBtn.SetActive(true);
            m_goChallengeFriendBtn.SetActive(false);
            m_goSendFriendGiftBtn.SetActive(false);
            m_goAddFriendBtn.transform.localPosition = new Vector3(113.8f, -47.1875f, 0);
            m_goSendChatBtn.transform.localPosition = new Vector3(-0.5f, -46.5f, 0);
            m_goCheckRoleInfoBtn.transform.localPosition = new Vector3(-106.17f, -46.5f, 0);
        }

    }

    //设置VIP信息
    private void SetVipInfo(int iVipLevel)
    {
        // Levels below 1 hide both the label and the icon; 1 to 3 use vip_01, 4 to 6 use vip_02,
        // and 7 or more use vip_03. For example, VIP 5 shows VIP5 with vip_02. The icon is
        // re-enabled first, so a panel reused after level 0 shows it again.
        m_lblVipLevel.text = "VIP" + iVipLevel.ToString();
        m_sptVipIcon.enabled = true;
        if (iVipLevel < 1)
        {
            m_lblVipLevel.text = string.Empty;
            m_sptVipIcon.enabled = false;
        }
        else if (iVipLevel < 4)
        {
            m_sptVipIcon.spriteName = "vip_01";
        }
        else if (iVipLevel < 7)
        {
            m_sptVipIcon.spriteName = "vip_02";
        }
        else
        {
            m_sptVipIcon.spriteName = "vip_03";
        }
    }

    //设置操作状态按钮
    private void SetGuildOperationState()
    {
        // Guild buttons are only considered when the player has a guild and the role is in that
        // same guild; otherwise the grid is hidden.
        bool bIsInGuild = Singleton<DataCenter>.Ins.m_GuildData.isInGuild();
        bool bIsInMyGuild = Singleton<DataCenter>.Ins.m_GuildData.isInMyGuild(m_iRoleUid);
        if (bIsInGuild && bIsInMyGuild)
        {
            EGuildPost iMyJob = (EGuildPost)Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.guildpost;
            switch (iMyJob)
            {

                // As chairman, the kick button always shows. A vice chairman target can only be
                // demoted, and a plain member can only be promoted. For an Elite or any other
                // post, the promote and demote buttons keep whatever state they already had.
                case EGuildPost.ChairMan:
                    m_GuildOperationGrid.SetActive(true);
                    m_goDismissGuildBtn.SetActive(true);

                    EGuildPost GuildJob = (EGuildPost)Singleton<DataCenter>.Ins.m_GuildData.getMemberPostById(m_iRoleUid);
                    switch (GuildJob)
                    {
                        case EGuildPost.SecondaryChairMan:
                            m_goMemberPromoteBtn.SetActive(false);
                            m_goMemberDemotionBtn.SetActive(true);
                            break;
                        case EGuildPost.Elite:
                            break;
                        case EGuildPost.Member:
                            m_goMemberPromoteBtn.SetActive(true);
                            m_goMemberDemotionBtn.SetActive(false);
                            break;
                    }
                    // Repositioned after the toggles so the grid lays out the new button set.
                    m_GuildOperationGrid.GetComponent<UIGrid>().Reposition();
                    break;
                // A vice chairman never gets promote or demote. Kick appears only when the
                // target's post value is numerically lower than the player's own, because the
                // comparison uses the raw EGuildPost values.
                case EGuildPost.SecondaryChairMan:
                    m_goMemberPromoteBtn.SetActive(false);
                    m_goMemberDemotionBtn.SetActive(false);

                    int iGuildJob = Singleton<DataCenter>.Ins.m_GuildData.getMemberPostById(m_iRoleUid);
                    if (iGuildJob < (int)iMyJob)
                    {
                        m_GuildOperationGrid.SetActive(true);
                        m_goDismissGuildBtn.SetActive(true);
                        m_GuildOperationGrid.GetComponent<UIGrid>().Reposition();
                    }
                    else
                    {
                        m_GuildOperationGrid.SetActive(false);
                        m_goDismissGuildBtn.SetActive(false);
                    }
                    break;
                // Members, elites and any other post get no guild actions.
                case EGuildPost.Member:
                case EGuildPost.Elite:
                    m_GuildOperationGrid.SetActive(false);
                    m_goMemberPromoteBtn.SetActive(false);
                    m_goMemberDemotionBtn.SetActive(false);
                    m_goDismissGuildBtn.SetActive(false);
                    break;
                default:
                    m_GuildOperationGrid.SetActive(false);
                    m_goMemberPromoteBtn.SetActive(false);
                    m_goMemberDemotionBtn.SetActive(false);
                    m_goDismissGuildBtn.SetActive(false);
                    break;
            }
        }
        else
        {
            m_GuildOperationGrid.SetActive(false);
        }
        // When the grid is shown, the background's y scale grows to 238 to make room. It is never
        // reduced here, so a hidden grid leaves the background at whatever height it already has.
        if (m_GuildOperationGrid.activeSelf)
        {
            Vector3 tempPanelScale = m_panelBg.transform.localScale;
            m_panelBg.transform.localScale = new Vector3(tempPanelScale.x, 238, tempPanelScale.z);
        }
    }

    //设置雇佣兵头像信息
    public void SetRoleHeadIconInfo(int iHeadID)
    {
        // A missing head config only logs an error and leaves the frame and texture unchanged.
        MercenaryHeadConfig tMercenaryHead = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(iHeadID);
        if (tMercenaryHead != null)
        {
            // The frame sprite follows quality; for example, Quality 2 gives slot_2_1.
            m_sptHeadTextureBg.spriteName = "slot_" + tMercenaryHead.Quality.ToString() + "_1";

            TexTexture tAllyTexturePtr = Singleton<TextureAtlasMG>.Ins.getTextureByName(tMercenaryHead.ImageIcon, tMercenaryHead.ImageAtlas);
            if (tAllyTexturePtr != null )
            {
                tAllyTexturePtr.setUITexture(m_texHeadTexture);
                // After the texture is applied, its x and y scale are forced to 50 and z is kept.
                Vector3 tTexture = m_texHeadTexture.transform.localScale;
                tTexture.x = tTexture.y = 50;
                m_texHeadTexture.transform.localScale = tTexture;
            }
        }
        else
        {
            DebugEx.Error("Can't find HeadID = " + iHeadID);
        }
    }

    ////点击添加好友按钮触发函数
    private void OnClickAddFriendBtn(GameObject go)
    {
        // Unlike the friend row, this passes only the uid to AddNewFriend, then closes the panel.
        Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(m_iRoleUid, null);
        Destroy(this.gameObject);
    }

    ///点击发送聊天按钮触发函数
    private void OnClickSendChatBtn(GameObject go)
    {
        // Destroy takes effect at the end of the frame, so the rest of this method still runs. An
        // open chat panel is found by its clone name and reused; a new one is opened only if none
        // exists. The panel is then preset to this role's uid and name.
        Destroy(this.gameObject);
        GameObject go1 = GameObject.Find("ChatPanelPro(Clone)");
        if(go1 == null)
        {
            go1 = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, false, UIEffectType.None);
        }
        go1.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, m_iRoleUid, m_kChatMsgItemData.RoleName);
    }

    ///点击查看角色信息按钮触发函数
    private void OnClickCheckRoleInfoBtn(GameObject go)
    {
        GameObject teaminfor = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false, UIEffectType.None);
        teaminfor.GetComponent<TeamInforPanelLogic>().SetFriendUID(m_iRoleUid, 0, TeamType.TEAM_FRIEND);
        Destroy(this.gameObject);
    }

    ///点击挑战好友按钮触发函数
    private void OnClickChallengeFriendBtn(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PrepareFriendChallange(m_iRoleUid);
        Destroy(this.gameObject);
    }

    ///点击赠送礼物给好友按钮触发函数
    private void OnClickSendFriendGiftBtn(GameObject go)
    {
        // The gift handler leaves the panel open, unlike the other action handlers.
        Singleton<GlobalMG>.Ins.m_FriendController.PraiseFriend(m_iRoleUid);
    }

    ///点击公会成员升职按钮触发函数
    private void OnClickMemberPromoteBtn(GameObject go)
    {
        Singleton<GuildMG>.Ins.GuildMemberPromotion(m_iRoleUid, 3);
        Destroy(this.gameObject);
    }
    ///点击公会成员降职按钮触发函数
    private void OnClickMemberDemoteBtn(GameObject go)
    {
        Singleton<GuildMG>.Ins.GuildMemberDemotion(m_iRoleUid, 1);
        Destroy(this.gameObject);
    }
    ///点击公会合约转让按钮触发函数
    private void OnClickTransferCharmBtn(GameObject go)
    {

    }
    ///点击公会踢出成员按钮触发函数
    private void OnClickDismissMemberBtn(GameObject go)
    {
        // Kick also passes the role name from m_kChatMsgItemData, which both SetData overloads
        // fill in.
        Singleton<GuildMG>.Ins.GuildMemberDismission(m_iRoleUid, m_kChatMsgItemData.RoleName, 1);
        Destroy(this.gameObject);
    }

    ///点击mask区域，关闭浮动显示界面
    private void OnClick()
    {
        // A click on this object's own collider closes the panel without sending any request.
        Destroy(this.gameObject);
    }
}
