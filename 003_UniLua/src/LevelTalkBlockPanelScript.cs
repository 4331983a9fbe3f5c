using UnityEngine;

/// <summary>
/// The story's words over the level; the speed button closes it at once.
/// </summary>
public class LevelTalkBlockPanelScript : MonoBehaviour
{
    public void ForceClose()
    {
        gameObject.SetActive(false);
    }
}
