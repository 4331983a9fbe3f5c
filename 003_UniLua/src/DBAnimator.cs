using UnityEngine;

/// <summary>
/// Plays a skeletal animation on its object.
/// </summary>
public class DBAnimator : MonoBehaviour
{
}
