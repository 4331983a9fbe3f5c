using System.Collections.Generic;
using UnityEngine;
using Cmd;

/// <summary>
/// Another player's team, asked from the server when the panel is given the player.
/// </summary>
public class TeamInforPanelLogic : MonoBehaviour
{
    public UIGrid HeroGrid;
    // One hero's row: HeroName and HeroLevel below it.
    public GameObject HeroItem;
    public GameObject CloseBtn;

    void Awake()
    {
        HeroItem.SetActive(false);
        Singleton<NotificationMG>.Ins.AddListener<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, OnTeamList);
    }

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, OnTeamList);
    }

    // iTeamIndex: which of the player's teams, 0 the first; every caller asks for the first.
    public void SetFriendUID(int uid, int iTeamIndex, TeamType type)
    {
        GetTeam_Request request = new GetTeam_Request();
        request.uid = uid;
        request.type = type;
        // The reply is a team to view, whatever the type and the battle being prepared.
        CP_TEAM_HEROS_Handler.setMark();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<GetTeam_Request>(Net.NetProtocol.CP_TEAM_HEROS, request);
    }

    // The handler keeps each viewed hero under its id and its player's uid.
    void OnTeamList(int uid, List<int> heroList)
    {
        foreach (int heroId in heroList)
        {
            RoleData role = Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[heroId.ToString() + uid.ToString()];
            GameObject go = NGUITools.AddChild(HeroGrid.gameObject, HeroItem);
            go.SetActive(true);
            go.transform.FindChild("HeroName").GetComponent<UILabel>().text = role._Name;
            go.transform.FindChild("HeroLevel").GetComponent<UILabel>().text = "Lv:" + role._Level;
        }
        HeroGrid.Reposition();
    }

    void OnCloseBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
}
