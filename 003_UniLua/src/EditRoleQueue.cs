using UnityEngine;

// 出战队伍: the team a mode's fight takes; the start button hands on to the mode's callback.
public class EditRoleQueue : MonoBehaviour
{
    public GameObject StartBtn;
    public GameObject CloseBtn;

    public delegate void OnStartCallback();
    public OnStartCallback mCallback;

    void Start()
    {
        UIEventListener.Get(StartBtn).onClick = OnStartBtnClick;
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
    }

    // An empty team shows an alert and starts nothing.
    void OnStartBtnClick(GameObject obj)
    {
        if (Singleton<DataCenter>.Ins.choosedRole.Count <= 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100003), null, null);
            return;
        }
        UiFactory.Ins.UnshowUI(gameObject);
        if (mCallback != null)
        {
            mCallback.Invoke();
        }
    }

    void OnCloseBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }
}
