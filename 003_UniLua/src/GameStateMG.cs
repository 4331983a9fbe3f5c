/*
 * Builds the state components on the first switch, under a root object that survives scene loads.
 * Each switch records the previous state in the next state's lastGameState, makes the next state
 * current at once, and then runs the transition coroutine on the next state's component. The first
 * switch has no OutState to run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one iGameState component for each GameState on an object kept across scene loads, and
/// switches between them: the current state's OutState runs to its end, then the next state's
/// InState, each as a coroutine on its own component.
/// </summary>
public class GameStateMG : Singleton<GameStateMG>
{
    private GameObject m_StateRoot;
    private Dictionary<GameState, iGameState> m_States = new Dictionary<GameState, iGameState>();
    private iGameState m_CurrentState;

    public GameState currentGameState
    {
        // Reads NO_STATE until the first switch has happened.
        get { return m_CurrentState == null ? GameState.NO_STATE : m_CurrentState.myGameState; }
    }

    private void CreateStates()
    {
        m_StateRoot = new GameObject("GameStateMG");
        Object.DontDestroyOnLoad(m_StateRoot);
        m_States.Clear();
        AddState<SplashGameState>(GameState.SPLASH_STATE);
        AddState<LoginGameState>(GameState.LOGIN_STATE);
        AddState<MenuGameState>(GameState.MENU_STATE);
        AddState<LevelGameState>(GameState.LEVEL_STATE);
        AddState<RoleSelectGameState>(GameState.ROLE_STATE);
    }

    private void AddState<T>(GameState state) where T : iGameState
    {
        iGameState gs = m_StateRoot.AddComponent<T>();
        gs.myGameState = state;
        m_States[state] = gs;
    }

    public void switchToGameState(GameState state, object addtionalInfo = null)
    {
        // The root is null on the first call, or again after Unity destroys it; clearing the
        // current state means OutState is never started on a destroyed component.
        if (m_StateRoot == null)
        {
            m_CurrentState = null;
            CreateStates();
        }
        iGameState next;
        if (!m_States.TryGetValue(state, out next))
        {
            DebugEx.Error("GameStateMG: no state for " + state);
            return;
        }
        iGameState last = m_CurrentState;
        next.lastGameState = last == null ? GameState.NO_STATE : last.myGameState;
        // The state becomes current before the old OutState finishes, so currentGameState already
        // reports the new state during the transition.
        m_CurrentState = next;
        next.StartCoroutine(switchState(last, next, addtionalInfo));
    }

    private IEnumerator switchState(iGameState last, iGameState next, object addtionalInfo)
    {
        if (last != null)
        {
            // Yielding the nested coroutine holds InState back until OutState has completed.
            yield return last.StartCoroutine(last.OutState());
        }
        yield return next.StartCoroutine(next.InState(addtionalInfo));
    }
}
