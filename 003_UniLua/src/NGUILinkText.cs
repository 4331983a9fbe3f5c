using UnityEngine;

// 链接文字: a tappable piece of chat text and what it links to (a role uid or an item's data).
public class NGUILinkText : MonoBehaviour
{
    public string linkText;
}
