/*
 * Builds and runs the pop-up action menu for a guild member chosen elsewhere and stored in
 * s_DestGuildMemberData. Start hooks the close button and, when a target is set, calls UpdateShow.
 * UpdateShow compares the viewer's guild post with the target's to pick the commands, sizes the
 * background to fit them, labels up to five fixed buttons and moves the menu to the cursor height.
 * A command click finds its slot from the button name, then either adds a friend or sends the
 * matching request to the main server, and closes the menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildPowerLogic : MonoBehaviour
{
    public static GuildPowerLogic s_Instance = null;

    //选择的对象
    public static Cmd.GuildMemberData s_DestGuildMemberData = null;

    /// <summary>
    /// 自己权力与对方权力下列指令
    /// </summary>
    public enum EGuildPowerCommand
    {
        WatchMember = 0,   //查看成员
        AddFriend,           //加为好友
        UpElite,               //提升精英
        UpSecondaryChairMan,  //提升副会长
        DownElite,             //下调精英
        DownMember,           //下调普通成员
        Remove,                 //移除成员

        Count,
    }

    /// <summary>
    /// Commands in display order, where slot i drives the object Button(i+1). The list is only ever
    /// appended to, so running UpdateShow twice would list every command twice.
    /// </summary>
    List<EGuildPowerCommand> m_Commands = new List<EGuildPowerCommand>();

	void Start () 
    {
        s_Instance = this;

        GameObject exitBtn = transform.Find("BigButton").gameObject;
        UIEventListener.Get(exitBtn).onClick = OnExitBtnClicked;       
        
        if (s_DestGuildMemberData != null)
        {
            UpdateShow();
        }
	}

    void UpdateShow()
    {
        int mypost = Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.guildpost;
        int destpost = s_DestGuildMemberData.guildpost;

        //查看成员信息
        m_Commands.Add(EGuildPowerCommand.WatchMember);
        m_Commands.Add(EGuildPowerCommand.AddFriend);

        //会长
        if ( mypost == 4 )
        {
            if (destpost == 3)
            {
                m_Commands.Add(EGuildPowerCommand.DownElite);
            }
            else if (destpost == 2)
            {
                m_Commands.Add(EGuildPowerCommand.UpSecondaryChairMan);
                m_Commands.Add(EGuildPowerCommand.DownMember);
            }
            else if (destpost == 1 )
            {
                m_Commands.Add(EGuildPowerCommand.UpElite);
            }

            // A post 4 viewer gets Remove whatever the target's post. A post 2 target under a post
            // 4 viewer yields five commands, the most possible, which matches the five buttons.
            m_Commands.Add(EGuildPowerCommand.Remove);
        }
        else if (mypost == 3)
        {
            if (destpost == 2)
            {
                m_Commands.Add(EGuildPowerCommand.DownMember);
            }
            else if (destpost == 1)
            {
                m_Commands.Add(EGuildPowerCommand.UpElite);
            }
            m_Commands.Add(EGuildPowerCommand.Remove);
        }

        //更新bg大小
        GameObject BGObj = transform.Find("BG").gameObject;
        float ButtonHeight = 0;
        if (BGObj != null)
        {
            Vector3 scale = BGObj.transform.localScale;
            //按钮的间隔 = 50.bg 上下空区域为24.
            ButtonHeight = ( m_Commands.Count ) * 50f + 24f;
            // Height is 50 per command plus 24 of padding, so four commands give 4 * 50 + 24 =
            // 224. The result is written as the y scale of the background.
            scale.y = ButtonHeight;
            BGObj.transform.localScale = scale;
        }

        //给每个button 填入number
        for (int i = 0; i < 5; ++i)
        {
            GameObject currentBtn = transform.Find("Button" +  (i + 1) ).gameObject;
            if (i < m_Commands.Count)
            {
                // The key is the enum value plus one: WatchMember gives Guild_Button_001 and
                // Remove gives Guild_Button_007.
                UnityUtility.SetChildObjectLocalication(currentBtn, "Label" , "Guild_Button_00" + ((int)m_Commands[i] + 1));
                UIEventListener.Get(currentBtn).onClick = OnCommandBtnClicked;
            }
            else
            {
                // Unused slots are hidden, so OnCommandBtnClicked only receives indices below
                // m_Commands.Count.
                currentBtn.SetActive(false);
            }
        }

        Vector3 vec = transform.localPosition;
        //x固定, y按鼠标位置
        vec.x = 120;
        // Mouse y counts from the screen bottom, and subtracting half the height turns it into an
        // offset from the middle. A 720-high screen with the cursor at 500 gives y = 140.
        vec.y = Input.mousePosition.y - Screen.height * 0.5f;
        transform.localPosition = vec;
    }

    void OnExitBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI( gameObject , UIEffectType.None );
    }

    void OnCommandBtnClicked( GameObject obj )
    {
        // Depends on names of the form ButtonN: character 6 of "Button1" is '1', which gives index
        // 0, in step with the loop in UpdateShow.
        int index = obj.name[6] - '1'; 

        if (m_Commands[index] == EGuildPowerCommand.AddFriend) 
        {
            Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(s_DestGuildMemberData.uid, null);
        }
        else if (m_Commands[index] == EGuildPowerCommand.DownElite || m_Commands[index] == EGuildPowerCommand.DownMember )
        {
            Cmd.GuildMemberChange_Request req = new Cmd.GuildMemberChange_Request();
            req.uid = s_DestGuildMemberData.uid;
            // post carries the target's current post, not a new one. Only the protocol ID differs
            // between the relegate, dismiss and elevate requests.
            req.post = s_DestGuildMemberData.guildpost;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_RELEGATE_GUILDMEMBER ,  req);
        }
        else if (m_Commands[index] == EGuildPowerCommand.Remove)
        {
            Cmd.GuildMemberChange_Request req = new Cmd.GuildMemberChange_Request();
            req.uid = s_DestGuildMemberData.uid;
            req.post = s_DestGuildMemberData.guildpost;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_DISMISS_GUILDMEMBER, req);
        }
        else if (m_Commands[index] == EGuildPowerCommand.UpElite || m_Commands[index] == EGuildPowerCommand.UpSecondaryChairMan)
        {
            Cmd.GuildMemberChange_Request req = new Cmd.GuildMemberChange_Request();
            req.uid = s_DestGuildMemberData.uid;
            req.post = s_DestGuildMemberData.guildpost;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ELEVATE_GUILDMEMBER, req);
        }

        // Runs for every command, including WatchMember, which has no branch above, so any click
        // closes the menu.
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }


    public void UnShow()
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    void OnDestroy()
    {
        s_Instance = null;
    }
	
}
