using UnityEngine;

/// <summary>
/// Shows the award controller's items until closed.
/// </summary>
public class AwardPopBox : MonoBehaviour
{
    public GameObject CloseBtn;

    // Opened for an expedition floor's award.
    private bool m_IsYuanzhengState;

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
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
