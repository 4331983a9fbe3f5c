using UnityEngine;

/// <summary>
/// Item bag view that closes when clicked.
/// </summary>
public class ShowItemPanelLogic : MonoBehaviour
{
    public BagUiScript BagUI;

    void Start()
    {
        SetBagLabel();
    }

    /// <summary>
    /// Set the label for the bag.
    /// </summary>
    void SetBagLabel()
    {
        // The bag label is always set with the fixed value 4.
        BagUI.ChangeBagLaber(4);
    }

    void OnClick()
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }
}
