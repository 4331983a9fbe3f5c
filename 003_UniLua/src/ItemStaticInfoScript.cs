using UnityEngine;

/// <summary>
/// The pop-up that shows an item's name and description with up to two buttons.
/// </summary>
public class ItemStaticInfoScript : MonoBehaviour
{
    public UILabel NameLabel;
    public UILabel DescLabel;
    public GameObject Button1;
    public GameObject Button2;

    // An item the player holds; iDepth is added to the pop-up's widget depths so it draws over
    // the screen that opened it; an empty button text hides that button.
    public void SetItemInfo(ItemData item, int iDepth, UIEventListener.VoidDelegate onButton1, UIEventListener.VoidDelegate onButton2, string button1Text, string button2Text)
    {
        ShowConfig(item._ConfigId, iDepth);
        SetButton(Button1, button1Text, onButton1);
        SetButton(Button2, button2Text, onButton2);
    }

    // An item by its config id, with one button.
    public void SetItemInfo(int itemId, int iDepth, UIEventListener.VoidDelegate onButton1, UIEventListener.VoidDelegate onButton2, string button1Text)
    {
        ShowConfig(itemId, iDepth);
        SetButton(Button1, button1Text, onButton1);
        SetButton(Button2, string.Empty, onButton2);
    }

    public void SetPosition(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    private void ShowConfig(int itemId, int iDepth)
    {
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId);
        if (config != null)
        {
            NameLabel.text = Localization.instance.Get(config.NameKey);
            DescLabel.text = Localization.instance.Get(config.Remark);
        }
        foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
        {
            widget.depth += iDepth;
        }
    }

    private void SetButton(GameObject button, string text, UIEventListener.VoidDelegate onClick)
    {
        button.SetActive(!string.IsNullOrEmpty(text));
        if (button.GetComponentInChildren<UILabel>() != null)
        {
            button.GetComponentInChildren<UILabel>().text = text;
        }
        UIEventListener.Get(button).onClick = onClick;
    }
}
