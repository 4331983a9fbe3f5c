using UnityEngine;

// 关卡对话: the story's words over the level; the speed button closes it at once.
public class LevelTalkBlockPanelScript : MonoBehaviour
{
    public void ForceClose()
    {
        gameObject.SetActive(false);
    }
}
