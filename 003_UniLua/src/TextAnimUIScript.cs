using UnityEngine;

/// <summary>
/// A floating text effect; its label shows what was gained.
/// </summary>
public class TextAnimUIScript : MonoBehaviour
{
    public UILabel textlabel;
}
