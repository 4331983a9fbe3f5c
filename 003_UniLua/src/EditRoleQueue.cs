using UnityEngine;

/// <summary>
/// The team screen a mode's fight opens; its start button hands on to the mode's callback.
/// </summary>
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

    void OnStartBtnClick(GameObject obj)
    {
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
