using Cmd;
using UnityEngine;

/// <summary>
/// The players the server recommends, or those found by the name typed; an item's add
/// button asks to add that player and takes the item away.
/// </summary>
public class FriendAddPanelLogic : MonoBehaviour
{
    public GameObject BackBtn;
    public UIInput NameInput;
    public GameObject SearchBtn;
    public UIGrid RoleGrid;

    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = go => UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
        UIEventListener.Get(SearchBtn).onClick = go => Singleton<GlobalMG>.Ins.m_FriendController.SearchFriendByName(NameInput.text, ShowRoles);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Refresh_Friend_Add_List, RoleGrid.Reposition);
        Singleton<GlobalMG>.Ins.m_FriendController.RecommendFriend(ShowRoles);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Friend_Refresh_Friend_Add_List, RoleGrid.Reposition);
    }

    /// <summary>
    /// An item a player, named after the player's uid; an add item has only its add button.
    /// </summary>
    private void ShowRoles(SimpleRole_List roles)
    {
        foreach (Transform t in RoleGrid.GetComponentsInChildren<Transform>(true))
        {
            if (t.parent == RoleGrid.transform)
            {
                t.gameObject.SetActive(false);
                Destroy(t.gameObject);
            }
        }
        GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/FriendPanel/FriendAddItem");
        foreach (SimpleRole role in roles.list)
        {
            GameObject go = NGUITools.AddChild(RoleGrid.gameObject, prefab);
            go.name = role.uid.ToString();
            FriendItemUILogic item = go.GetComponent<FriendItemUILogic>();
            item.SetData(role);
            item.ShowFriendDelBtn(false);
            item.SetSendEnergyBtnActive(false);
            item.ChatBtn.SetActive(false);
            item.ChallangeBtn.SetActive(false);
            item.PraiseBtn.SetActive(false);
        }
        RoleGrid.Reposition();
    }
}
