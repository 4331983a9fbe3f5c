using UnityEngine;

/// <summary>
/// One entry of the charge list, handed to the charge controller when tapped.
/// </summary>
public class ChargeItemSlot : MonoBehaviour
{
}
