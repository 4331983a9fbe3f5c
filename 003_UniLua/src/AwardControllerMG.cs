/*
 * Stores a list of award items and opens the award pop-up box, which reads the list back through
 * GetAwardItemList when it starts. Every show path sets the list before it opens the box.
 */
using System.Collections.Generic;
using Cmd;

/// <summary>
/// Shows the items a server reply awards in the award box.
/// </summary>
public class AwardControllerMG : IAwardController
{
    private List<ItemData_Response> m_AwardItemList = new List<ItemData_Response>();

    public static AwardControllerMG Initialize()
    {
        return new AwardControllerMG();
    }

    public void SetAwardItemList(List<ItemData_Response> list)
    {
        // Keeps the caller's list itself, not a copy.
        m_AwardItemList = list;
    }

    public List<ItemData_Response> GetAwardItemList()
    {
        return m_AwardItemList;
    }

    public void ShowAwardFromSrv(List<ItemData_Response> response_data)
    {
        ShowAwardByItemList(response_data);
    }

    public void ShowAwardFromSrv(ItemList_Response reponse_data)
    {
        // A null reponse_data throws NullReferenceException here.
        ShowAwardByItemList(reponse_data.list);
    }

    public void ShowAwardByItemList(List<ItemData_Response> list, bool isAutoClose = false)
    {
        SetAwardItemList(list);
        UiFactory.Ins.ShowModalUI(UiPrefabName.AwardPopBox, false, UIEffectType.None);
    }
}
