using UnityEngine;

/// <summary>
/// A text over an actor: red for life lost, green for life won, white for words; it fades in a second.
/// </summary>
public class CombatTextUIScript : MonoBehaviour
{
    public UILabel TextLabel;

    public void showCombatText(string text, CombatTextType textType)
    {
        TextLabel.text = text;
        TextLabel.color = textType == CombatTextType.Damage ? Color.red : (textType == CombatTextType.Heal ? Color.green : Color.white);
        TweenAlpha.Begin(gameObject, 1f, 0f);
    }
}
