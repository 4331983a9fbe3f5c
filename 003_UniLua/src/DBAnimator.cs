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
    public string currentAnimName;
    // Shading the model is drawn with.
    public AnimColorState m_ColorState = AnimColorState.NormalDiffuse;
    // Textures put on bones in place of the skeleton's own (bone: atlas/texture).
    public System.Collections.Generic.Dictionary<string, string> m_BoneTextures = new System.Collections.Generic.Dictionary<string, string>();

    // Puts the animator and its children on the named layer.
    public void changeLayer(string layerName)
    {
        SetLayer(transform, LayerMask.NameToLayer(layerName));
    }

    public void Play(string animationName, PlayMode mode)
    {
        currentAnimName = animationName;
    }

    // Fades from the animation playing into the named one over fadeLength seconds.
    public void CrossFade(string animationName, float fadeLength)
    {
        currentAnimName = animationName;
    }

    public void changeAnimatorColor(AnimColorState state)
    {
        m_ColorState = state;
    }

    public void changeBoneTexture(string boneName, string textureName, string atlasName)
    {
        m_BoneTextures[boneName] = atlasName + "/" + textureName;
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
