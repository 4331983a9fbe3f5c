using UnityEngine;

/// <summary>
/// The first scene's component: the game state manager builds its states and the splash state
/// starts the rest.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.SPLASH_STATE);
    }
}
