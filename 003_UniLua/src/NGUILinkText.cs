using UnityEngine;

/// <summary>
/// A tappable piece of chat text and what it links to (a role uid or an item's data).
/// </summary>
public class NGUILinkText : MonoBehaviour
{
    public string linkText;
}
