using System.Collections.Generic;

/// <summary>
/// The states (ActorStateType) an actor is in now.
/// </summary>
public class ActorState
{
    private List<ActorStateType> m_States = new List<ActorStateType>();

    public bool IsState(ActorStateType state)
    {
        return m_States.Contains(state);
    }

    public void AddState(ActorStateType state)
    {
        if (!m_States.Contains(state))
        {
            m_States.Add(state);
        }
    }
}
