using UnityEngine;

/// <summary>
/// Makes skeletal animators.
/// </summary>
public class DBAnimationMG
{
    private static DBAnimationMG s_Instance;

    public static DBAnimationMG Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new DBAnimationMG();
            }
            return s_Instance;
        }
    }

    // Skeletons (with their atlases) loaded before they are needed, each once.
    private System.Collections.Generic.HashSet<string> m_Preloaded = new System.Collections.Generic.HashSet<string>();

    public void preloadSkeletonAndAtlas(string atlasName, string skeletonName)
    {
        if (m_Preloaded.Add(skeletonName + "/" + atlasName))
        {
            DebugEx.Info("DBAnimationMG: preloaded " + skeletonName + " with " + atlasName);
        }
    }

    // A new object carrying an animator of the skeleton skeletonName drawn with the atlas atlasName.
    public DBAnimator createOneAnimator(string skeletonName, string atlasName)
    {
        GameObject go = new GameObject(skeletonName);
        // The skeleton's clips play through its Animation.
        go.AddComponent<Animation>();
        DBAnimator animator = go.AddComponent<DBAnimator>();
        animator.m_SkeletonName = skeletonName;
        animator.m_AtlasName = atlasName;
        return animator;
    }
}
