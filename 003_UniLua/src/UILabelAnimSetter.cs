using UnityEngine;

// 数字标签: a label whose new text fades in as it changes.
public class UILabelAnimSetter : MonoBehaviour
{
    public UILabel Label;

    public void UpdateLabel(string text)
    {
        Label.text = text;
        TweenAlpha.Begin(gameObject, 0.2f, 0f, 1f);
    }
}
