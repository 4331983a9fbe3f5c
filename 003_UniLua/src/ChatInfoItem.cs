/*
 * Fills one chat row from a ChatMsgItem: level, message text, send time, VIP badge, head icon and
 * name. The item is kept so that SetRoleName can read it and a click can pass it on. Clicking a
 * row whose sender is not the logged-in player opens a role info panel with that same item.
 */
using UnityEngine;

public class ChatInfoItem : MonoBehaviour
{
    //--------------------------------------------------------------------------------------------	
    public delegate void OnSelectClick(ChatInfoItem slot);
    public OnSelectClick mOnSelectClick;

    public UISprite m_sptHeadTextureBg;
    public UITexture m_texHeadTexture;
    public UILabel m_lblSendTime;
    public UILabel m_lblChatInfo;
    public UILabel m_lblVipLevel;
    public UISprite m_sptVipIcon;
    public UILabel m_lblName;

    public UILabel m_lblMercenaryLevelLabel;

    private int m_iRoleUid;


    private ChatMsgItem m_kChatMsgItemData;


    // Use this for initialization
    void Start()
    {

    }
    public void SetData(ChatMsgItem kChatMsgItemData)
    {
        m_kChatMsgItemData = kChatMsgItemData;

        m_iRoleUid = kChatMsgItemData.RoleUID;

        m_lblMercenaryLevelLabel.text = kChatMsgItemData.RoleLevel.ToString();
        // TargetuID chooses the text. A value of 0 or less shows the content alone. The logged-in
        // player's uid formats Chat_Say with Chat_Me before the content. Any other uid formats
        // Chat_Say with TargetName.
        if (kChatMsgItemData.TargetuID <= 0)
        {
            m_lblChatInfo.text = kChatMsgItemData.MsgCotent;
        }
        else if (kChatMsgItemData.TargetuID == Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id)
        {
            m_lblChatInfo.text = string.Format(Localization.instance.Get("Chat_Say"), Localization.instance.Get("Chat_Me")) 
                + kChatMsgItemData.MsgCotent;
        }
        else
        {
            m_lblChatInfo.text = string.Format(Localization.instance.Get("Chat_Say"), kChatMsgItemData.TargetName) 
                + kChatMsgItemData.MsgCotent;
        }

        SetSendTime(kChatMsgItemData.SendTime);
        SetVipInfo(kChatMsgItemData.RoleVipLevel);
        SetRoleHeadIconInfo(kChatMsgItemData.RoleHeadIconID);

        SetRoleName();
    }

    private void SetRoleName()
    {
        // The position prefix is added only to guild-channel messages whose GuildIdx is above 0,
        // giving "( position ) name".
        if (m_kChatMsgItemData.GuildIdx > 0 &&
            m_kChatMsgItemData.ChannelType == (int)Cmd.ChatRecvLocal.GUILD)
        {
            string sPositionName = Singleton<DataCenter>.Ins.m_GuildData.getPositionNameByPost(m_kChatMsgItemData.GuildPost);
            m_lblName.text = "( " + sPositionName + " ) " + m_kChatMsgItemData.RoleName;
        }
        else
        {
            m_lblName.text = m_kChatMsgItemData.RoleName;
        }
    }
    private void SetSendTime(int iSendTime)
    {
        m_lblSendTime.text = UnityUtility.GetSerTimeToLocalTimeString(iSendTime);
    }
    private void SetVipInfo(int iVipLevel)
    {
        // The label and icon are set first and then undone for levels below 1. Levels 1 to 3 use
        // vip_01, 4 to 6 use vip_02, and 7 and above use vip_03.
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
    public void SetRoleHeadIconInfo(int iHeadID)
    {
        // The background sprite name comes from quality, so quality 3 gives "slot_3_1". After
        // assignment, the texture's x and y scale are both set to 50. A missing config only logs
        // an error and leaves the previous icon in place.
        MercenaryHeadConfig m_kMercenaryHeadConfig = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(iHeadID);
        if (m_kMercenaryHeadConfig != null)
        {
            m_sptHeadTextureBg.spriteName = "slot_" + m_kMercenaryHeadConfig.Quality + "_1";

            TexTexture tx = Singleton<TextureAtlasMG>.Ins.getTextureByName(m_kMercenaryHeadConfig.ImageIcon, m_kMercenaryHeadConfig.ImageAtlas);
            if (tx != null)
            {
                tx.setUITexture(m_texHeadTexture);
                Vector3 scale = m_texHeadTexture.transform.localScale;
                scale.x = scale.y = 50;
                m_texHeadTexture.transform.localScale = scale;
            }
        }
        else
        {
            DebugEx.Error("Can't find HeadID = " + iHeadID);
        }
    }
    private void OnClick()
    {
        // Clicks on the player's own messages do nothing.
        if (this.m_iRoleUid != Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id)
        {
            GameObject obj = UiFactory.Ins.ShowModalUI(UiPrefabName.ShowChatRoleInfoPanel, false);
            obj.GetComponent<ShowChatRoleInfoPanel>().SetData(m_kChatMsgItemData);
        }
    }
}
