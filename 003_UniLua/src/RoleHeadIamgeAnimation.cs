using UnityEngine;

/// <summary>
/// A head image's animation. SetLayer puts an effect or animation object, with its children, on
/// the layer of the UI it was added to, so the UI camera draws it.
/// </summary>
public class RoleHeadIamgeAnimation : MonoBehaviour
{
    public static void SetLayer(GameObject go)
    {
        if (go == null || go.transform.parent == null)
        {
            return;
        }
        SetLayer(go.transform, go.transform.parent.gameObject.layer);
    }

    private static void SetLayer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i), layer);
        }
    }
}
