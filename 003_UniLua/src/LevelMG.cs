using UnityEngine;

// 关卡: the level being played. The level's scene holds it, so Ins is null outside a level.
public class LevelMG : MonoBehaviour
{
    public static LevelMG Ins;

    void Awake()
    {
        Ins = this;
    }

    void OnDestroy()
    {
        if (Ins == this)
        {
            Ins = null;
        }
    }

    // Leaves the level for the main menu; info names the screen it opens there (empty: the main scene).
    public void CommitQuitLevel(string info)
    {
        GameStateMG.Ins.switchToGameState(GameState.MENU_STATE, info);
    }
}
