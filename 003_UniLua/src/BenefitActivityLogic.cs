using UnityEngine;

/// <summary>
/// The benefit activity screen; each activity type's button carries the count of rewards still to
/// take, in its child "Count" + type.
/// </summary>
public class BenefitActivityLogic : MonoBehaviour
{
    public void UpdateActivityItemCount(int type)
    {
        UnityUtility.SetChildObjectValue(gameObject, "Count" + type, BenefitActivityData.s_Instance.ActivitySubItemCount(type).ToString());
    }
}
