using UnityEngine;
using Cmd;

/// <summary>
/// Shows the award controller's items until closed.
/// </summary>
public class AwardPopBox : MonoBehaviour
{
    public GameObject CloseBtn;
    // The awarded items, a row (Prefab/UI/Award/AwardItem) each.
    public UIGrid AwardGrid;

    // Opened for an expedition floor's award.
    private bool m_IsYuanzhengState;

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        GameObject awardItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Award/AwardItem");
        foreach (ItemData_Response item in Singleton<GlobalMG>.Ins.m_AwardController.GetAwardItemList())
        {
            GameObject go = NGUITools.AddChild(AwardGrid.gameObject, awardItem);
            go.GetComponent<AwardItemSlot>().SetItemData(item.templateidx, item.itemnum, false, Vector3.zero);
        }
        AwardGrid.Reposition();
    }

    public void setYuanzhengState()
    {
        m_IsYuanzhengState = true;
    }

    void OnCloseBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
        // An expedition award may hold expedition tokens: the expedition panel recounts them.
        if (m_IsYuanzhengState)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
        }
    }
}
