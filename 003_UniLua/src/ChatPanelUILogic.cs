/*
 * Runs the friend-list side of a chat screen. Start subscribes to the role list event, then sends
 * TP_ENTER_LOCAL followed by TP_LOCAL_ROLES. When the role list arrives, a FriendItem row is made
 * for each role under FrendGrid, and clicking a row passes that role's uid and name to
 * ChatAreaUILogic.CheckPrivateMsgTag. OnDestroy sends TP_EXIT_LOCAL and removes the listener.
 */
using UnityEngine;
using Net;
using Cmd;


public class ChatPanelUILogic : MonoBehaviour
{

    /// <summary>
    /// 好友名单
    /// </summary>
    public UIGrid FrendGrid;
    /// <summary>
    /// 返回按钮
    /// </summary>
    public GameObject BackBtn;

    /// <summary>
    /// 聊天区
    /// </summary>
    public ChatAreaUILogic ChatLogic;


    // Use this for initialization
    void Start()
    {
        Singleton<NotificationMG>.Ins.AddListener<Cmd.SimpleRole_List>(AllEvent.Chat_Recieve_Role_List, OnRecieveRoleList);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        //进入聊天，服务器会记录下该玩家的状态为聊天中
        ChatProtocol.ChatLocal_Request tEnterLocalRequest = new ChatProtocol.ChatLocal_Request();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatProtocol.ChatLocal_Request>(Net.NetProtocol.TP_ENTER_LOCAL, tEnterLocalRequest);

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.TP_LOCAL_ROLES, null);
    }

    void OnEnable()
    {
        // Asks the grid to lay out its rows again each time this object is enabled.
        FrendGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    void OnDestroy()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.TP_EXIT_LOCAL, null);
        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.SimpleRole_List>(AllEvent.Chat_Recieve_Role_List, OnRecieveRoleList);
    }

    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    private void OnFriendItemClicked(GameObject obj)
    {
        Cmd.SimpleRole roleInfo = obj.GetComponent<FriendItemUILogic>().RoleInfor;
        CheckPrivateMsgTag(roleInfo.uid, roleInfo.rolename);
    }

    /// <summary>
    /// Adds one row per role without removing rows from earlier lists, so a second list adds more
    /// rows; the grid is laid out once, after all rows are added.
    /// </summary>
    private void OnRecieveRoleList(Cmd.SimpleRole_List roleList)
    {
        foreach (Cmd.SimpleRole role in roleList.list)
        {
            GameObject FriendItem = (GameObject)GameObject.Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/FriendItem"));
            FriendItem.transform.parent = FrendGrid.transform;
            FriendItem.transform.localScale = new Vector3(1, 1, 1);
            FriendItem.transform.localPosition = new Vector3(0, 0, 0);
            // Clicks go to OnFriendItemClicked, which reads the role back from the row's
            // FriendItemUILogic.
            UIEventListener.Get(FriendItem).onClick = OnFriendItemClicked;
            FriendItem.GetComponent<FriendItemUILogic>().SetData(role);
        }

        FrendGrid.Reposition();
    }

    public void CheckPrivateMsgTag(int uid, string name)
    {
        ChatLogic.CheckPrivateMsgTag(uid, name);
    }

    public void SetDefaultSelectedChannel(TalkLocalType defaultSelectedChannel)
    {
        ChatLogic.SetDefaultSelectedChannel(defaultSelectedChannel);
    }

}
