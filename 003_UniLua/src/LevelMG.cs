using UnityEngine;

/// <summary>
/// The level being played. The level's scene holds it, so Ins is null outside a level.
/// </summary>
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

    // Moves the level on: a finished level is left, back to the screen its mode came from.
    public void SwitchToLevelState(LevelState state)
    {
        if (state == LevelState.FinishOneLevel)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Leave_Level);
        }
    }
}
