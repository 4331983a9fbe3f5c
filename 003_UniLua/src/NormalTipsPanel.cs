using UnityEngine;

/// <summary>
/// A tip beside a widget while it is pressed; the press's end hides it (HIDE_NORMAL_TIPSPANEL).
/// </summary>
public class NormalTipsPanel : MonoBehaviour
{
    public UILabel TipsLabel;

    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.HIDE_NORMAL_TIPSPANEL, OnHide);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.HIDE_NORMAL_TIPSPANEL, OnHide);
    }

    public void ShowTips(string textKey, UIWidget widget)
    {
        TipsLabel.text = Localization.instance.Get(textKey);
        transform.position = widget.transform.position;
    }

    void OnHide()
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }
}
