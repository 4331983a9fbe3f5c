using UnityEngine;

/// <summary>
/// A label whose new text fades in as it changes.
/// </summary>
public class UILabelAnimSetter : MonoBehaviour
{
    public UILabel Label;

    public void UpdateLabel(string text)
    {
        Label.text = text;
        TweenAlpha.Begin(gameObject, 0.2f, 0f, 1f);
    }
}
