using System.Collections.Generic;

/// <summary>
/// An actor's current AI state and its global states, which run beside it.
/// </summary>
public class StateMachine
{
    private AIActor m_Owner;
    private AIActorState m_CurrentState;
    private List<AIActorState> m_GlobalStates = new List<AIActorState>();

    public StateMachine(AIActor owner)
    {
        m_Owner = owner;
    }

    public void ChangeState(AIActorState state)
    {
        AIActorState last = m_CurrentState;
        m_CurrentState = state;
        if (last != null)
        {
            last.Exit();
        }
        state.Actor = m_Owner;
        // An Exit or Enter may change the state again; the last change wins.
        if (m_CurrentState == state)
        {
            state.Enter();
        }
    }

    // A state of the same kind as the one given (only its type counts).
    public bool IsInState(AIActorState state)
    {
        return m_CurrentState != null && m_CurrentState.GetType() == state.GetType();
    }

    public void AddGlobalState(AIActorState state)
    {
        state.Actor = m_Owner;
        m_GlobalStates.Add(state);
        state.Enter();
    }

    public void RemoveGlobalState(AIActorState state)
    {
        if (m_GlobalStates.Remove(state))
        {
            state.Exit();
        }
    }

    // The global state of the same kind as the one given, or null.
    public AIActorState CheckHasGlobalState(AIActorState state)
    {
        return m_GlobalStates.Find(s => s.GetType() == state.GetType());
    }

    // One frame: the global states (a state may remove itself), then the current state.
    public void Update()
    {
        foreach (AIActorState state in m_GlobalStates.ToArray())
        {
            if (m_GlobalStates.Contains(state))
            {
                state.Execute();
            }
        }
        if (m_CurrentState != null)
        {
            m_CurrentState.Execute();
        }
    }
}
