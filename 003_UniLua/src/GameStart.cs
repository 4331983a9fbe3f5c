using UnityEngine;

/// <summary>
/// The first scene's component: the game state manager builds its states and the splash state
/// starts the rest. It hands the frame, pause and focus on to GlobalMG, which is no component.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.SPLASH_STATE);
    }

    void Update()
    {
        Singleton<GlobalMG>.Ins.Update();
    }

    void OnApplicationPause(bool isPause)
    {
        Singleton<GlobalMG>.Ins.OnApplicationPause(isPause);
    }

    void OnApplicationFocus(bool bFocus)
    {
        Singleton<GlobalMG>.Ins.OnApplicationFocus(bFocus);
    }
}
