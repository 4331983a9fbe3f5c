/*
 * Dims the screen with a background mask and can show a line of text over it. Awake makes both
 * parts invisible at once through zero-length alpha tweens; Start and setLableText then tween
 * them.
 */
using UnityEngine;

public class ShadowMaskUIScript : MonoBehaviour
{
    public UISprite background;
    public UILabel infoLabel;
    public GameObject info;
    void Awake()
    {
        TweenAlpha.Begin(background.gameObject, 0.0f, 0.0f);
        TweenAlpha.Begin(info, 0.0f, 0.0f);
        infoLabel.text = string.Empty;
    }
    void Start()
    {
        TweenAlpha.Begin(background.gameObject, 1.0f, 0.0f, 1f);
    }

    private void UpdateLabelText()
    {
    }

    public void setLableText(string str)
    {
        infoLabel.text = str;
        // The text is set first, then a two-second alpha tween on the info object starts.
        TweenAlpha.Begin(info, 2.0f, 0.0f, 1f);
    }
}
