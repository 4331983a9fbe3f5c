using UnityEngine;

/// <summary>
/// Plays a skeletal animation on its object.
/// </summary>
public class DBAnimator : MonoBehaviour
{
    // Skeleton and atlas the animator was made from.
    public string m_SkeletonName;
    public string m_AtlasName;
    // Animation now playing, null before the first Play.
    public string m_CurrentAnimation;

    // Puts the animator and its children on the named layer.
    public void changeLayer(string layerName)
    {
        SetLayer(transform, LayerMask.NameToLayer(layerName));
    }

    public void Play(string animationName, PlayMode mode)
    {
        m_CurrentAnimation = animationName;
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
